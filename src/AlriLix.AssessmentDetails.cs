/*
 * Serves an Android client with assessment data through two methods of the partial AlriLix
 * service. One reads the stored test list for a client, module, assessment and player, then fills
 * a per-test grid with detail rows chosen by each test's screen code. The other writes an
 * assessment entry and its test rows inside one TransactionScope. The read path makes one
 * stored-procedure call for the test list, then one more call for each test that has a screen
 * code, and maps the result tables into one of seven detail lists picked by that code. The write
 * path inserts a master row, walks the same grid shape and hands each detail row to a per-kind
 * insert helper; the coaching helper rethrows after recording its error, so the scope is never
 * completed. Both methods catch exceptions into Status and Message on the response contract and
 * return it serialized through CommonUtils.WriteJson, on success and on error.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Runtime.Serialization.Json;
using System.ServiceModel;
using System.Security.Cryptography;
using System.ServiceModel.Web;
using System.Transactions;
using System.Transactions;
using System.Web;
using System.Reflection;
using System.Globalization;

namespace ALRILIX
{
    public partial class AlriLix : IAlriLix
    {
        #region"AndroidEntry"

        /// <summary>
        /// Builds the assessment-entry grid for one player. Table 1 of the first procedure gives
        /// one grid row per test, and row 0 of table 2 holds a VALUE flag. Each test with a
        /// non-empty SCREENCODE triggers a second procedure, whose tables are mapped by that screen
        /// code into the matching detail list. The response, including Status and Message on
        /// success or failure, is serialized to JSON and returned as the stream.
        /// </summary>
        public Stream ASSESSMENTENTRYTESTTYPEBASEDRECORDANDROID(AndroidDataContract.AssessmentEntry InputValues)
        {
            string returnvalue = string.Empty;
            // Created before the try so the catch can still write Status and Message on it, and a
            // JSON body comes back even when the database calls fail. The grid list is set up
            // here, so an empty table 1 gives an empty list rather than null.
            AndroidDataContract.AssessmentEntry_DC androidResult = new AndroidDataContract.AssessmentEntry_DC();
            androidResult.AssessmentTestTypeGridDetails = new List<AndroidDataContract.AssessmentTestTypeGridDetails>();

            try
            {
                string testcode = string.Empty;
                string checkdef = string.Empty;

                checkdef = "1";
                string TableName = null;
                // Index of the grid entry added for the current table-1 row. It goes up once per
                // row, including rows without a screen code, so AssessmentTestTypeGridDetails[z]
                // always refers to the entry just added. Example: rows A (no screen code) and B
                // (ASTT001) land at indices 0 and 1, and z is 0 and then 1 while each is handled.
                int z = 0;

                // The outer connection serves only the test-list query. It is disposed when this
                // block ends, even if Fill throws, and each detail query below opens its own
                // connection.
                using (SqlConnection _SqlCon = new SqlConnection(Connectionstring))
                {
                    SqlCommand _SqlCmd = new SqlCommand("AGAPT_AND_ASSESSMENTENTRYBASEDTEST_FETCH", _SqlCon);
                    SqlDataAdapter _SqlDAdap = new SqlDataAdapter(_SqlCmd);
                    _SqlCon.Open();
                    // These four codes identify whose assessment is fetched, and the same client,
                    // module, assessment and player values are passed again to every detail query.
                    _SqlCmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = InputValues.Clientcode;
                    _SqlCmd.Parameters.Add("@MODULECODE", SqlDbType.NVarChar).Value = InputValues.Module;
                    _SqlCmd.Parameters.Add("@ASSESSMENTCODE", SqlDbType.NVarChar).Value = InputValues.Assessment;
                    _SqlCmd.Parameters.Add("@PLAYER", SqlDbType.NVarChar).Value = InputValues.Player;
                    // A missing date, sent either as an empty string or as the literal text
                    // "null", leaves @ASSESSMENTDATE off the command entirely. The procedure's own
                    // handling of an absent parameter then applies.
                    if ("null".Equals(InputValues.Assessmententrydate) || string.IsNullOrEmpty(InputValues.Assessmententrydate))
                    {
                    }
                    else
                    {
                        // The client string is parsed by DateTime.Parse under the current culture
                        // and sent back out as yyyy/MM/dd text for the Date parameter. An
                        // unparseable value throws FormatException here, and the outer catch turns
                        // that into Status false with the parse message.
                        _SqlCmd.Parameters.Add("@ASSESSMENTDATE", SqlDbType.Date).Value = DateTime.Parse(InputValues.Assessmententrydate).ToString("yyyy/MM/dd", CultureInfo.InvariantCulture);
                    }
                    _SqlCmd.CommandType = CommandType.StoredProcedure;
                    DataSet _DtSet = new DataSet();
                    // Fill leaves an already open connection open, which is why Close follows it.
                    // The procedure must return at least three result sets, because tables 1 and 2
                    // are indexed below and a missing one throws into the catch.
                    _SqlDAdap.Fill(_DtSet);
                    _SqlCon.Close();
                    if (_DtSet != null)
                    {
                        // Each row of result table 1 becomes one grid entry, in row order, and is
                        // added before any detail query runs for it.
                        foreach (DataRow row in _DtSet.Tables[1].Rows)
                        {
                            AndroidDataContract.AssessmentTestTypeGridDetails result = new AndroidDataContract.AssessmentTestTypeGridDetails();
                            result.Clientcode = row["CLIENTCODE"].ToString();
                            result.Test = row["TESTCODE"].ToString();
                            result.TestName = row["TESTNAME"].ToString();
                            result.Version = row["VERSION"].ToString(); ;
                            // This tracks the latest row, but the end of each screened row
                            // overwrites it with VERSION from row 0 of table 1. With versions 3
                            // then 4 and screen codes on both rows, the response ends with 3; with
                            // no screen codes at all, it ends with 4.
                            androidResult.Version = result.Version;
                            androidResult.AssessmentTestTypeGridDetails.Add(result);
                            TableName = string.Empty;
                            // The flag is read from row 0 of table 2 again for every test. An
                            // empty table 2 therefore throws IndexOutOfRangeException on the first
                            // test, and the whole call reports failure.
                            string checkexists = _DtSet.Tables[2].Rows[0]["VALUE"].ToString();
                            // A test without a screen code stays in the grid with only its client
                            // code, test code, name and version, and all its detail lists stay
                            // null.
                            if (string.IsNullOrEmpty(row["SCREENCODE"].ToString()))
                            {
                            }
                            else
                            {
                                TableName = row["SCREENCODE"].ToString();
                                string TestType = row["TESTCODE"].ToString();
                                // Each screened test gets its own connection and round trip, so n
                                // screened tests mean n + 1 procedure calls in all.
                                using (SqlConnection _SqlCondetail = new SqlConnection(Connectionstring))
                                {
                                    SqlCommand _SqlCmddetail = new SqlCommand("AGAPT_AND_ASSESSMENTENTRYFORM_TESTBASED_GRIDRESULTS", _SqlCondetail);
                                    SqlDataAdapter _SqlDAdapdetail = new SqlDataAdapter(_SqlCmddetail);
                                    _SqlCondetail.Open();
                                    _SqlCmddetail.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = InputValues.Clientcode;
                                    _SqlCmddetail.Parameters.Add("@SCREENTESTCODE", SqlDbType.NVarChar).Value = TableName;
                                    // A flag of "0" sends an empty @SAVEDDATA, and any other value
                                    // sends "YES". An empty flag string counts as "other", so it
                                    // also sends "YES".
                                    if (checkexists == "0")
                                    {
                                        _SqlCmddetail.Parameters.Add("@SAVEDDATA", SqlDbType.NVarChar).Value = "";
                                    }
                                    else
                                    {
                                        _SqlCmddetail.Parameters.Add("@SAVEDDATA", SqlDbType.NVarChar).Value = "YES";
                                    }

                                    _SqlCmddetail.Parameters.Add("@ASSESSMENTCODE", SqlDbType.NVarChar).Value = InputValues.Assessment;
                                    _SqlCmddetail.Parameters.Add("@MODULECODE", SqlDbType.NVarChar).Value = InputValues.Module;
                                    _SqlCmddetail.Parameters.Add("@ASSESSMENTTESTCODE", SqlDbType.NVarChar).Value = TestType;
                                    // Same missing-date rule as the outer query. Here, though, the
                                    // raw client string goes to a DateTime parameter unchanged,
                                    // and SqlClient converts it when Fill runs.
                                    if ("null".Equals(InputValues.Assessmententrydate) || string.IsNullOrEmpty(InputValues.Assessmententrydate))
                                    {
                                    }
                                    else
                                    {
                                        _SqlCmddetail.Parameters.Add("@ASSESSMENTDATE", SqlDbType.DateTime).Value = InputValues.Assessmententrydate;
                                    }                         
                                    _SqlCmddetail.Parameters.Add("@PLAYER", SqlDbType.NVarChar).Value = InputValues.Player;
                                    // @VERSION is typed Int but is given the row's VERSION string.
                                    // SqlClient converts it when the command runs, so a
                                    // non-numeric version fails the call and lands in the outer
                                    // catch.
                                    _SqlCmddetail.Parameters.Add("@VERSION", SqlDbType.Int).Value = result.Version;
                                    _SqlCmddetail.CommandType = CommandType.StoredProcedure;
                                    DataSet _DtSetdetail = new DataSet();
                                    _SqlDAdapdetail.Fill(_DtSetdetail);
                                    _SqlCondetail.Close();
                                    if (_DtSetdetail != null)
                                    {

                                        // The screen code decides which single detail list is
                                        // filled. A code matching none of ASTT001 to ASTT007
                                        // leaves every list null, but it still reaches the Status,
                                        // version and template assignments after the chain.
                                        if (TableName.ToString().Equals("ASTT001"))
                                        {
                                            // Range-of-motion rows come from detail table 0 and
                                            // are added straight onto the grid entry's list.
                                            androidResult.AssessmentTestTypeGridDetails[z].AssessmentTestTypeROMDetails = new List<AndroidDataContract.TestROM>();
                                            foreach (DataRow rows in _DtSetdetail.Tables[0].Rows)
                                            {
                                                AndroidDataContract.TestROM testrom = new AndroidDataContract.TestROM();
                                                testrom.Clientcode = rows["CLIENTCODE"].ToString();
                                                testrom.Testcode = rows["TESTCODE"].ToString();
                                                testrom.Joint = rows["JOINT"].ToString();
                                                testrom.Movement = rows["MOVEMENT"].ToString();
                                                testrom.Side = rows["SIDE"].ToString();
                                                testrom.SideName = rows["SIDENAME"].ToString();
                                                testrom.Minimumrange = rows["MINIMUMRANGE"].ToString();
                                                testrom.Maximumrange = rows["MAXIMUMRANGE"].ToString();
                                                // Ranges joins the two bounds with a char hyphen.
                                                // Because the left operand is a string, the char is
                                                // appended as text, so bounds 0 and 180 give "0-180"
                                                // and two empty bounds give "-".
                                                testrom.Ranges = rows["MINIMUMRANGE"].ToString() + '-' + rows["MAXIMUMRANGE"].ToString();
                                                testrom.Unit = rows["UNIT"].ToString();
                                                testrom.UnitName = rows["UNITNAME"].ToString();
                                                testrom.Left = rows["LEFT"].ToString();
                                                testrom.Right = rows["RIGHT"].ToString();
                                                testrom.Center = rows["CENTRAL"].ToString();
                                                testrom.Inference = rows["INFERENCE"].ToString();
                                                testrom.Remarks = rows["REMARKS"].ToString();
                                                testrom.Recordstatus = rows["RECORDSTATUS"].ToString();
                                                testrom.Createdby = rows["CREATEDBY"].ToString();
                                                testrom.Createddate = rows["CREATEDDATE"].ToString();
                                                testrom.Modifiedby = rows["MODIFIEDBY"].ToString();
                                                testrom.Modifieddate = rows["MODIFIEDDATE"].ToString();
                                                // Every mapped detail row in each branch starts
                                                // unchecked, whatever was saved.
                                                testrom.isChecked = false;
                                                androidResult.AssessmentTestTypeGridDetails[z].AssessmentTestTypeROMDetails.Add(testrom);
                                            }

                                        }
                                        else if (TableName.ToString().Equals("ASTT002"))
                                        {
                                            List<AndroidDataContract.FetchSavedSpecialTestResult> lstspecialresult;
                                            androidResult.AssessmentTestTypeGridDetails[z].AssessmentTestTypeSPECIALDetails = new List<AndroidDataContract.TestSpecial>();
                                            // Special-test rows are gathered in a local list and
                                            // attached after the loop, so the grid entry ends up
                                            // holding the complete list from table 0.
                                            List<AndroidDataContract.TestSpecial> lstTestSpecial = new List<AndroidDataContract.TestSpecial>();
                                            foreach (DataRow rows in _DtSetdetail.Tables[0].Rows)
                                            {
                                                AndroidDataContract.TestSpecial testSpecial = new AndroidDataContract.TestSpecial();
                                                testSpecial.Clientcode = rows["CLIENTCODE"].ToString();
                                                testSpecial.Testcode = rows["TESTCODE"].ToString();
                                                testSpecial.Region = rows["REGION"].ToString();
                                                testSpecial.Testname = rows["TESTNAME"].ToString();
                                                testSpecial.Side = rows["SIDE"].ToString();
                                                testSpecial.SideName = rows["SIDENAME"].ToString();
                                                testSpecial.Result = rows["RESULT"].ToString();
                                                testSpecial.ResultName = rows["RESULTNAME"].ToString();
                                                testSpecial.Recordstatus = rows["RECORDSTATUS"].ToString();
                                                testSpecial.Createdby = rows["CREATEDBY"].ToString();
                                                testSpecial.Createddate = rows["CREATEDDATE"].ToString();
                                                testSpecial.Modifiedby = rows["MODIFIEDBY"].ToString();
                                                testSpecial.Modifieddate = rows["MODIFIEDDATE"].ToString();
                                                testSpecial.ResultLeft = rows["LEFT"].ToString();
                                                testSpecial.ResultRight = rows["RIGHT"].ToString();
                                                testSpecial.ResultCenter = rows["CENTRAL"].ToString();
                                                testSpecial.Remarks = rows["REMARKS"].ToString();
                                                testSpecial.isChecked = false;
                                                lstTestSpecial.Add(testSpecial);
                                            }
                                            androidResult.AssessmentTestTypeGridDetails[z].AssessmentTestTypeSPECIALDetails = lstTestSpecial;
                                            lstspecialresult = new List<AndroidDataContract.FetchSavedSpecialTestResult>();
                                            // Detail table 1 holds the selectable RESULT codes and
                                            // names. They are attached once to the grid entry as
                                            // AssessmentSpecialTestResult rather than per row, and
                                            // the detail set must therefore have a second table.
                                            foreach (DataRow rows in _DtSetdetail.Tables[1].Rows)
                                            {
                                                AndroidDataContract.FetchSavedSpecialTestResult specalresult = new AndroidDataContract.FetchSavedSpecialTestResult();
                                                specalresult.resultCode = rows["RESULT"].ToString();
                                                specalresult.resultName = rows["RESULTNAME"].ToString();
                                                lstspecialresult.Add(specalresult);

                                            }

                                            androidResult.AssessmentTestTypeGridDetails[z].AssessmentSpecialTestResult = lstspecialresult;
                                        }
                                        else if (TableName.ToString().Equals("ASTT003"))
                                        {
                                            androidResult.AssessmentTestTypeGridDetails[z].AssessmentTestTypeMMTDetails = new List<AndroidDataContract.TestMMT>();
                                            foreach (DataRow rows in _DtSetdetail.Tables[0].Rows)
                                            {
                                                AndroidDataContract.TestMMT testMMT = new AndroidDataContract.TestMMT();
                                                testMMT.Clientcode = rows["CLIENTCODE"].ToString();
                                                testMMT.Testcode = rows["TESTCODE"].ToString();
                                                testMMT.Joint = rows["JOINT"].ToString();
                                                testMMT.Motion = rows["MOTION"].ToString();
                                                testMMT.Muscle = rows["MUSCLE"].ToString();
                                                testMMT.Side = rows["SIDE"].ToString();
                                                testMMT.SideName = rows["SIDENAME"].ToString();
                                                testMMT.Result = rows["RESULT"].ToString();
                                                testMMT.ResultName = rows["RESULTNAME"].ToString();
                                                testMMT.Recordstatus = rows["RECORDSTATUS"].ToString();
                                                testMMT.Createdby = rows["CREATEDBY"].ToString();
                                                testMMT.Createddate = rows["CREATEDDATE"].ToString();
                                                testMMT.Modifiedby = rows["MODIFIEDBY"].ToString();
                                                testMMT.Modifieddate = rows["MODIFIEDDATE"].ToString();
                                                testMMT.Left = rows["LEFT"].ToString();
                                                testMMT.Right = rows["RIGHT"].ToString();
                                                testMMT.Center = rows["CENTRAL"].ToString();
                                                testMMT.Remarks = rows["REMARKS"].ToString();
                                                testMMT.isChecked = false;
                                                androidResult.AssessmentTestTypeGridDetails[z].AssessmentTestTypeMMTDetails.Add(testMMT);
                                            }

                                        }
                                        else if (TableName.ToString().Equals("ASTT004"))
                                        {
                                            // Gait rows use the DataContract.TestGait type instead
                                            // of an AndroidDataContract type, and they also carry
                                            // the VALUE column.
                                            androidResult.AssessmentTestTypeGridDetails[z].AssessmentTestTypeGAITDetails = new List<DataContract.TestGait>();
                                            List<AndroidDataContract.FetchSavedSpecialTestResult> lstspecialresult;
                                            List<DataContract.TestGait> lstAssessmentTestTypeGAITDetails=new List<DataContract.TestGait>();
                                            foreach (DataRow rows in _DtSetdetail.Tables[0].Rows)
                                            {
                                                DataContract.TestGait testgait = new DataContract.TestGait();
                                                testgait.Clientcode = rows["CLIENTCODE"].ToString();
                                                testgait.Testcode = rows["TESTCODE"].ToString();
                                                testgait.Plane = rows["PLANE"].ToString();
                                                testgait.Testname = rows["TESTNAME"].ToString();
                                                testgait.Side = rows["SIDE"].ToString();
                                                testgait.SideName = rows["SIDENAME"].ToString();
                                                testgait.Units = rows["UNITS"].ToString();
                                                testgait.UnitsName = rows["UNITSNAME"].ToString();
                                                testgait.Result = rows["RESULT"].ToString();
                                                testgait.ResultName = rows["RESULTNAME"].ToString();
                                                testgait.Recordstatus = rows["RECORDSTATUS"].ToString();
                                                testgait.Createdby = rows["CREATEDBY"].ToString();
                                                testgait.Createddate = rows["CREATEDDATE"].ToString();
                                                testgait.Modifiedby = rows["MODIFIEDBY"].ToString();
                                                testgait.Modifieddate = rows["MODIFIEDDATE"].ToString();
                                                testgait.isChecked = false;
                                                testgait.ResultLeft = rows["LEFT"].ToString();
                                                testgait.ResultRight = rows["RIGHT"].ToString();
                                                testgait.ResultCenter = rows["CENTRAL"].ToString();
                                                testgait.Remarks = rows["REMARKS"].ToString();
                                                testgait.Values = rows["VALUE"].ToString();
                                                lstAssessmentTestTypeGAITDetails.Add(testgait);
                                            }
                                            androidResult.AssessmentTestTypeGridDetails[z].AssessmentTestTypeGAITDetails = lstAssessmentTestTypeGAITDetails;
                                            lstspecialresult = new List<AndroidDataContract.FetchSavedSpecialTestResult>();
                                            // As with special tests, table 1 supplies the result
                                            // options, here stored in
                                            // AssessmentTestTypeGAITResult.
                                            foreach (DataRow rows in _DtSetdetail.Tables[1].Rows)
                                            {
                                                AndroidDataContract.FetchSavedSpecialTestResult specalresult = new AndroidDataContract.FetchSavedSpecialTestResult();
                                                specalresult.resultCode = rows["RESULT"].ToString();
                                                specalresult.resultName = rows["RESULTNAME"].ToString();
                                                lstspecialresult.Add(specalresult);

                                            }
                                            androidResult.AssessmentTestTypeGridDetails[z].AssessmentTestTypeGAITResult = lstspecialresult;
                                        }
                                        else if (TableName.ToString().Equals("ASTT005"))
                                        {
                                            androidResult.AssessmentTestTypeGridDetails[z].AssessmentTestTypePOSTUREDetails = new List<AndroidDataContract.TestPosture>();
                                            List<AndroidDataContract.FetchSavedSpecialTestResult> lstspecialresult;
                                            List<AndroidDataContract.TestPosture> lstAssessmentTestTypePOSTUREDetails = new List<AndroidDataContract.TestPosture>();

                                            // Posture rows have the same shape as gait rows plus a
                                            // VIEW and REGION, and are collected locally before
                                            // being attached.
                                            foreach (DataRow rows in _DtSetdetail.Tables[0].Rows)
                                            {
                                                AndroidDataContract.TestPosture TestPOSTURE = new AndroidDataContract.TestPosture();
                                                TestPOSTURE.Clientcode = rows["CLIENTCODE"].ToString();
                                                TestPOSTURE.Testcode = rows["TESTCODE"].ToString();
                                                TestPOSTURE.View = rows["VIEW"].ToString();
                                                TestPOSTURE.Region = rows["REGION"].ToString();
                                                TestPOSTURE.Side = rows["SIDE"].ToString();
                                                TestPOSTURE.SideName = rows["SIDENAME"].ToString();
                                                TestPOSTURE.Units = rows["UNITS"].ToString();
                                                TestPOSTURE.UnitsName = rows["UNITSNAME"].ToString();
                                                TestPOSTURE.Result = rows["RESULT"].ToString();
                                                TestPOSTURE.ResultName = rows["RESULTNAME"].ToString();
                                                TestPOSTURE.Recordstatus = rows["RECORDSTATUS"].ToString();
                                                TestPOSTURE.Createdby = rows["CREATEDBY"].ToString();
                                                TestPOSTURE.Createddate = rows["CREATEDDATE"].ToString();
                                                TestPOSTURE.Modifiedby = rows["MODIFIEDBY"].ToString();
                                                TestPOSTURE.Modifieddate = rows["MODIFIEDDATE"].ToString();
                                                TestPOSTURE.ResultLeft = rows["LEFT"].ToString();
                                                TestPOSTURE.ResultRight = rows["RIGHT"].ToString();
                                                TestPOSTURE.ResultCenter = rows["CENTRAL"].ToString();
                                                TestPOSTURE.Remarks = rows["REMARKS"].ToString();
                                                TestPOSTURE.Values = rows["VALUE"].ToString();
                                                TestPOSTURE.isChecked = false;
                                                lstAssessmentTestTypePOSTUREDetails.Add(TestPOSTURE);
                                            }
                                            androidResult.AssessmentTestTypeGridDetails[z].AssessmentTestTypePOSTUREDetails = lstAssessmentTestTypePOSTUREDetails;
                                            lstspecialresult = new List<AndroidDataContract.FetchSavedSpecialTestResult>();

                                            // Posture result options come from table 1 and go to
                                            // AssessmentTestTypePOSTUREResult.
                                            foreach (DataRow rows in _DtSetdetail.Tables[1].Rows)
                                            {
                                                AndroidDataContract.FetchSavedSpecialTestResult specalresult = new AndroidDataContract.FetchSavedSpecialTestResult();
                                                specalresult.resultCode = rows["RESULT"].ToString();
                                                specalresult.resultName = rows["RESULTNAME"].ToString();
                                                lstspecialresult.Add(specalresult);

                                            }
                                            androidResult.AssessmentTestTypeGridDetails[z].AssessmentTestTypePOSTUREResult = lstspecialresult;
                                        }
                                        else if (TableName.ToString().Equals("ASTT006"))
                                        {
                                            // SC rows carry up to nine numeric trial values
                                            // besides their text fields.
                                            androidResult.AssessmentTestTypeGridDetails[z].AssessmentTestTypeSCDetails = new List<AndroidDataContract.TestSC>();
                                            foreach (DataRow rows in _DtSetdetail.Tables[0].Rows)
                                            {
                                                AndroidDataContract.TestSC TestSC = new AndroidDataContract.TestSC();
                                                TestSC.Clientcode = rows["CLIENTCODE"].ToString();
                                                TestSC.Testcode = rows["TESTCODE"].ToString();
                                                TestSC.Component = rows["COMPONENT"].ToString();
                                                TestSC.Testname = rows["TESTNAME"].ToString();
                                                TestSC.Side = rows["SIDE"].ToString();
                                                TestSC.SideName = rows["SIDENAME"].ToString();
                                                TestSC.Nooftrials = rows["NOOFTRIALS"].ToString();
                                                TestSC.Units = rows["UNITS"].ToString();
                                                // UnitsName comes from the METASUBCODEDESCRIPTION
                                                // column, not from a UNITSNAME column as in the gait
                                                // and posture branches.
                                                TestSC.UnitsName = rows["METASUBCODEDESCRIPTION"].ToString();
                                                TestSC.Scoreevaluation = rows["SCOREEVALUATION"].ToString();
                                                TestSC.ScoreevaluationName = rows["SCOREEVALUATIONNAME"].ToString();
                                                TestSC.Recordstatus = rows["RECORDSTATUS"].ToString();
                                                TestSC.Createdby = rows["CREATEDBY"].ToString();
                                                TestSC.Createddate = rows["CREATEDDATE"].ToString();
                                                TestSC.Modifiedby = rows["MODIFIEDBY"].ToString();
                                                TestSC.Modifieddate = rows["MODIFIEDDATE"].ToString();
                                                TestSC.Remarks = rows["REMARKS"].ToString();

                                                // Trials are read only when TRIAL1 is non-empty;
                                                // after that, each of TRIAL2 to TRIAL9 is converted
                                                // on its own if present. Example: TRIAL1 empty and
                                                // TRIAL2 "4.5" leaves every Trails field unset,
                                                // while TRIAL1 "3" and TRIAL3 "5" fill only Trails1
                                                // and Trails3.
                                                if (!string.IsNullOrEmpty(rows["TRIAL1"].ToString()))
                                                {
                                                    // Convert.ToDecimal parses the text with the current
                                                    // culture. Non-numeric text throws FormatException,
                                                    // which fails the whole response through the outer
                                                    // catch.
                                                    TestSC.Trails1 = Convert.ToDecimal(rows["TRIAL1"].ToString());
                                                    if (!string.IsNullOrEmpty(rows["TRIAL2"].ToString())) TestSC.Trails2 = Convert.ToDecimal(rows["TRIAL2"].ToString());
                                                    if (!string.IsNullOrEmpty(rows["TRIAL3"].ToString())) TestSC.Trails3 = Convert.ToDecimal(rows["TRIAL3"].ToString());
                                                    if (!string.IsNullOrEmpty(rows["TRIAL4"].ToString())) TestSC.Trails4 =Convert.ToDecimal(rows["TRIAL4"].ToString());
                                                    if (!string.IsNullOrEmpty(rows["TRIAL5"].ToString())) TestSC.Trails5 = Convert.ToDecimal(rows["TRIAL5"].ToString());
                                                    if (!string.IsNullOrEmpty(rows["TRIAL6"].ToString())) TestSC.Trails6 = Convert.ToDecimal(rows["TRIAL6"].ToString());
                                                    if (!string.IsNullOrEmpty(rows["TRIAL7"].ToString())) TestSC.Trails7 = Convert.ToDecimal(rows["TRIAL7"].ToString());
                                                    if (!string.IsNullOrEmpty(rows["TRIAL8"].ToString())) TestSC.Trails8 = Convert.ToDecimal(rows["TRIAL8"].ToString());
                                                    if (!string.IsNullOrEmpty(rows["TRIAL9"].ToString())) TestSC.Trails9 = Convert.ToDecimal(rows["TRIAL9"].ToString());
                                                }
                                                TestSC.isChecked = false;
                                                androidResult.AssessmentTestTypeGridDetails[z].AssessmentTestTypeSCDetails.Add(TestSC);
                                            }
                                            // Takes the largest Nooftrials among the rows just
                                            // mapped, comparing the values as strings. With no
                                            // rows, Max over a string sequence returns null.
                                            checkdef = (from x in androidResult.AssessmentTestTypeGridDetails[z].AssessmentTestTypeSCDetails select x.Nooftrials).Max();
                                        }
                                        else if (TableName.ToString().Equals("ASTT007"))
                                        {
                                            // Coaching entries are two-level: each table-0 row is
                                            // a KPI parent, and matching table-1 rows become its
                                            // children.
                                            androidResult.AssessmentTestTypeGridDetails[z].AssessmentTestTypeCOACHINGDetails = new List<AndroidDataContract.TestCoachingDes>();
                                            foreach (DataRow rows in _DtSetdetail.Tables[0].Rows)
                                            {
                                                AndroidDataContract.TestCoachingDes testDes = new AndroidDataContract.TestCoachingDes();
                                                testDes.lstTestCoachingDESCRIPTION = new List<AndroidDataContract.TestCoachingDes>();
                                                testDes.Clientcode = rows["CLIENTCODE"].ToString();
                                                testDes.Kpi = rows["KPI"].ToString();
                                                testDes.Createdby = rows["CREATEDBY"].ToString();
                                                testDes.Modifiedby = rows["MODIFIEDBY"].ToString();
                                                testDes.Remarks = rows["REMARKS"].ToString();
                                                // The parent's Testcode is filled from the
                                                // DESCRIPTION column and its Description is left
                                                // unset. The per-KPI descriptions go into
                                                // lstTestCoachingDESCRIPTION instead.
                                                testDes.Testcode = rows["DESCRIPTION"].ToString();
                                                testDes.isChecked = false;

                                                // Table 1 is scanned in full for each table-0 row
                                                // and matched on the exact KPI string. A KPI with no
                                                // table-1 rows keeps an empty child list, and every
                                                // matching table-1 row is attached, duplicates
                                                // included.
                                                foreach (DataRow rows1 in _DtSetdetail.Tables[1].Rows)
                                                {
                                                    if (rows1["KPI"].ToString() == testDes.Kpi)
                                                    {
                                                        AndroidDataContract.TestCoachingDes testDecription = new AndroidDataContract.TestCoachingDes();
                                                        testDecription.Testcode = rows1["TESTCODE"].ToString();
                                                        testDecription.Description = rows1["DESCRIPTION"].ToString();
                                                        testDecription.Kpi = rows1["KPI"].ToString();
                                                        testDes.lstTestCoachingDESCRIPTION.Add(testDecription);
                                                    }
                                                }
                                                androidResult.AssessmentTestTypeGridDetails[z].AssessmentTestTypeCOACHINGDetails.Add(testDes);
                                            }
                                        }
                                        // These assignments run after every screened test, not
                                        // once. Status true and "Success" only show that at least
                                        // one screened test was processed; if no test had a screen
                                        // code, this method never sets Status or Message on the
                                        // success path.
                                        androidResult.Status = true;
                                        androidResult.Message = "Success";
                                        // ChkexistsValue echoes the same table-2 flag that chose
                                        // the @SAVEDDATA value.
                                        androidResult.ChkexistsValue = _DtSet.Tables[2].Rows[0]["VALUE"].ToString();
                                        androidResult.Version = _DtSet.Tables[1].Rows[0]["VERSION"].ToString();
                                        // A new AssessmentTemplete is built for each test, and
                                        // only its Templete property is assigned to the grid
                                        // entry.
                                        AndroidDataContract.AssessmentTemplete Templete = new AndroidDataContract.AssessmentTemplete();
                                        androidResult.AssessmentTestTypeGridDetails[z].Templete = Templete.Templete;
                                    }
                                }
                            }
                            // Runs for every table-1 row, screened or not, which keeps z in step
                            // with the grid list.
                            z = z + 1;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures from either query, from date or decimal parsing, or from column lookups
                // all land here. Grid entries already added stay in the response alongside Status
                // false.
                androidResult.Status = false;
                androidResult.Message = ex.Message.ToString();
            }

            // The response is serialized the same way on both paths, so callers tell success from
            // failure only by Status and Message.
            return CommonUtils.WriteJson(androidResult);
        }

        /// <summary>
        /// Saves an assessment entry from the client: one master insert, then one helper call per
        /// detail row, all inside one TransactionScope. Enlisted work commits only if Complete is
        /// reached; any exception skips it, and disposing the scope rolls that work back. The JSON
        /// response carries whatever Status and Message the helpers last set, or the exception
        /// message if anything threw.
        /// </summary>
        public Stream INSERT_ASSESSMENT_DETAILS(AndroidDataContract.AssessmentEntry InputValues)
        {
            AndroidDataContract.AssessmentEntry_DC Result = new AndroidDataContract.AssessmentEntry_DC();
            Result.lstAssessMent = new List<AndroidDataContract.AssessmentEntry_DC>();
            try
            {
                // The default TransactionScope constructor uses Serializable isolation, and by
                // default SqlConnections opened inside it enlist in its ambient transaction.
                using (TransactionScope transactionScope = new TransactionScope())
                {
                    DataSet __DtSet = new DataSet();
                    #region master
                    using (SqlConnection _SqlCon = new SqlConnection(Connectionstring))
                    {
                        _SqlCon.Open();
                        SqlCommand cmd = new SqlCommand("AGAPT_AND_ASSESSMENTENTRY_INSERT", _SqlCon);
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = InputValues.Clientcode;
                        cmd.Parameters.Add("@MODULECODE", SqlDbType.NVarChar).Value = InputValues.Module;

                        cmd.Parameters.Add("@VERSION", SqlDbType.Int).Value = InputValues.Version;
                        // The raw date string goes to a Date parameter, and SqlClient converts it
                        // when Fill runs. Text it cannot parse throws, which skips Complete.
                        cmd.Parameters.Add("@ASSESSMENTENTRYDATE", SqlDbType.Date).Value = InputValues.Assessmententrydate;
                        // @STATUS is typed Int and given the string "1", which SqlClient converts
                        // when the command runs.
                        cmd.Parameters.Add("@STATUS", SqlDbType.Int).Value = "1";                       
                        SqlDataAdapter _SqlDAdap = new SqlDataAdapter(cmd);
                        // The master connection is disposed at the end of this block, before the
                        // detail inserts. Each of those opens its own connection inside the same
                        // scope.
                        _SqlDAdap.Fill(__DtSet);
                    }
                    #endregion


                    #region detail
                    // Each grid entry is dispatched by its first non-null detail list, in the
                    // order ROM, special, MMT, gait, posture, SC, coaching. An entry carrying both
                    // ROM and MMT lists writes only its ROM rows, and an entry with none is
                    // skipped. A null grid list throws NullReferenceException here and rolls back.
                    foreach (AndroidDataContract.AssessmentTestTypeGridDetails TestType in InputValues.AssessmentTestTypeGridDetails)
                    {
                        if (TestType.AssessmentTestTypeROMDetails != null)
                        {
                            foreach (AndroidDataContract.TestROM TestROm in TestType.AssessmentTestTypeROMDetails)
                            {
                                // Every helper receives the whole entry, the shared Result to
                                // report into, the grid entry's Test as the test code, the detail
                                // row's own Testcode as the test-type code, the row itself, and
                                // the grid entry's Version.
                                INSERTROMTESTASSESSMENTTESTTYPESANDROID(InputValues, Result, TestType.Test, TestROm.Testcode, TestROm, TestType.Version);
                            }
                        }
                        else if (TestType.AssessmentTestTypeSPECIALDetails != null) // for specenal
                        {
                            foreach (AndroidDataContract.TestSpecial TestSpecial in TestType.AssessmentTestTypeSPECIALDetails)
                            {
                                INSERTTESTSPECIALASSESSMENTTESTTYPESANDROID(InputValues, Result, TestType.Test, TestSpecial.Testcode, TestSpecial, TestType.Version);
                            }
                        }
                        else if (TestType.AssessmentTestTypeMMTDetails != null) // for mmt
                        {
                            foreach (AndroidDataContract.TestMMT TestMMT in TestType.AssessmentTestTypeMMTDetails)
                            {
                                INSERTTESTMMTASSESSMENTTESTTYPESANDROID(InputValues, Result, TestType.Test, TestMMT.Testcode, TestMMT, TestType.Version);
                            }
                        }
                        else if (TestType.AssessmentTestTypeGAITDetails != null) // for GAIT
                        {
                            foreach (DataContract.TestGait TestGAIT in TestType.AssessmentTestTypeGAITDetails)
                            {
                                INSERTTESTGAITASSESSMENTTESTTYPESANDROID(InputValues, Result, TestType.Test, TestGAIT.Testcode, TestGAIT, TestType.Version);
                            }
                        }
                        else if (TestType.AssessmentTestTypePOSTUREDetails != null) // for Posture
                        {
                            foreach (AndroidDataContract.TestPosture TestPosture in TestType.AssessmentTestTypePOSTUREDetails)
                            {
                                INSERTTESTPOSTUREASSESSMENTTESTTYPESANDROID(InputValues, Result, TestType.Test, TestPosture.Testcode, TestPosture, TestType.Version);
                            }
                        }
                        else if (TestType.AssessmentTestTypeSCDetails != null) // for SC
                        {
                            foreach (AndroidDataContract.TestSC TestSC in TestType.AssessmentTestTypeSCDetails)
                            {
                                INSERTTESTSCASSESSMENTTESTTYPESANDROID(InputValues, Result, TestType.Test, TestSC.Testcode, TestSC, TestType.Version);
                            }
                        }
                        else if (TestType.AssessmentTestTypeCOACHINGDetails != null) // for Coaching
                        {
                            foreach (AndroidDataContract.TestCoachingDes TestCoching in TestType.AssessmentTestTypeCOACHINGDetails)
                            {
                                // For coaching, the test-type code passed on is the parent's
                                // Testcode, which the fetch fills from the DESCRIPTION column.
                                INSERTTESTCOACHINGDESASSESSMENTTESTTYPESANDROID(InputValues, Result, TestType.Test, TestCoching.Testcode, TestCoching, TestType.Version);
                            }
                        }
                    }
                    #endregion
                    // Reached only if the master insert and every helper returned normally. This
                    // call is what lets the scope commit when it is disposed.
                    transactionScope.Complete();
                }
            }
            catch (Exception ex)
            {
                // Status false plus the message is all the caller gets. The scope is disposed
                // without Complete, so the enlisted inserts are rolled back.
                Result.Status = false;
                Result.Message = ex.Message.ToString();
            }
            return CommonUtils.WriteJson(Result);
        }

        #region "private Section"
        /// <summary>
        /// Inserts one coaching row through AGAPT_AND_ASSESSMENTENTRY_INSERT, using the entry-level
        /// codes plus this row's remarks and description. It then sets Status true on the shared
        /// response and copies the first result row's ERRORSTATUS into its Message. On any
        /// exception it records the message on that response and rethrows, so the caller's catch
        /// runs and the transaction is not completed.
        /// </summary>
        private void INSERTTESTCOACHINGDESASSESSMENTTESTTYPESANDROID(AndroidDataContract.AssessmentEntry Assessmententry,
            AndroidDataContract.AssessmentEntry_DC AssessMentForm, string Testcode, string TestTypecode, AndroidDataContract.TestCoachingDes InputValues, string Version)
        {
            try
            {
                DataSet __DtSet = new DataSet();
                // Opened inside the caller's TransactionScope, so by default this insert joins
                // that transaction and shares its commit or rollback.
                using (SqlConnection _SqlCon = new SqlConnection(Connectionstring))
                {
                    _SqlCon.Open();
                    SqlCommand cmd = new SqlCommand("AGAPT_AND_ASSESSMENTENTRY_INSERT", _SqlCon);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Assessmententry.Clientcode;
                    cmd.Parameters.Add("@MODULECODE", SqlDbType.NVarChar).Value = Assessmententry.Module;
                    cmd.Parameters.Add("@ASSESSMENTCODE", SqlDbType.NVarChar).Value = Assessmententry.Assessment;
                    // Testcode is the grid entry's Test, and TestTypecode is the coaching row's
                    // own Testcode.
                    cmd.Parameters.Add("@ASSESSMENTTESTCODE", SqlDbType.NVarChar).Value = Testcode;
                    cmd.Parameters.Add("@ASSESSMENTTESTTYPECODE", SqlDbType.NVarChar).Value = TestTypecode;

                    cmd.Parameters.Add("@VERSION", SqlDbType.Int).Value = Assessmententry.Version;
                    cmd.Parameters.Add("@PLAYERCODE", SqlDbType.NVarChar).Value = Assessmententry.Player;
                    cmd.Parameters.Add("@ASSESSMENTENTRYDATE", SqlDbType.Date).Value = Assessmententry.Assessmententrydate;
                    cmd.Parameters.Add("@REMARKS", SqlDbType.NVarChar).Value = InputValues.Remarks;
                    // @DESCRIPTION takes the row's Description property; the fetch fills only the
                    // children's Description, not the parent's.
                    cmd.Parameters.Add("@DESCRIPTION", SqlDbType.NVarChar).Value = InputValues.Description;
                    cmd.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = Assessmententry.Createdby;
                    
                    SqlDataAdapter _SqlDAdap = new SqlDataAdapter(cmd);
                    _SqlDAdap.Fill(__DtSet);
                    // Status and Message are overwritten on each call, so after the caller's loops
                    // the response shows the last row's ERRORSTATUS. A result with no rows in
                    // table 0 throws IndexOutOfRangeException on the next line and goes to the
                    // catch.
                    AssessMentForm.Status = true;
                    AssessMentForm.Message = __DtSet.Tables[0].Rows[0]["ERRORSTATUS"].ToString();
                }
            }
            catch (Exception ex)
            {
                AssessMentForm.Status = false;
                AssessMentForm.Message = ex.Message.ToString();
                // The bare throw keeps the original stack trace and makes
                // INSERT_ASSESSMENT_DETAILS skip Complete. The caller's catch then sets Message
                // again, to the same text.
                throw;
            }
        }
        #endregion

        #endregion
    }
}
