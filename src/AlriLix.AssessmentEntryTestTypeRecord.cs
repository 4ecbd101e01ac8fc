/*
 * Reads one assessment entry from SQL Server through stored procedures and hands it back as a
 * stream built by CommonUtils.WriteJson. A first procedure call yields a header table, a test list
 * and a list of saved test-type rows. For each test with a screen code, every saved row that
 * matches the test triggers a second procedure call, and its rows are mapped into the one typed
 * detail list that the screen code selects. Key findings and the action plan come from the first
 * of those second calls only. A single AsseEntry_DCObj gathers everything, and an exception inside
 * the try becomes a failure message instead of being thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.IO;
using ALRILIX;
using ALRILIX.DataContract;
using System.Data;
using System.Data.SqlClient;
using System.Net.Mail;
using System.Web;



namespace ALRILIX
{
    public partial class AlriLix : IAlriLix
    {
        /// <summary>
        /// Success and failure produce the same response shape, so callers must read Status and
        /// Message rather than expect an exception. InputValues supplies the client, module,
        /// assessment, player or user reference, date, creator and current player. Player decides
        /// the player key for the first call, while Assessmententrydate decides where the per-test
        /// calls take their assessment code, date, player and creator from.
        /// </summary>
        public System.IO.Stream ASSESSMENTENTRYTESTTYPEBASEDRECORD(AssessmentEntry InputValues)
        {
            string ErrMsg = string.Empty;
            SqlCommand comm;

            // One result object is filled across the whole method and returned on both the success
            // and the catch path, so anything added before an exception still goes out alongside
            // Status false.
            AssessmentEntry_DC AsseEntry_DCObj = new AssessmentEntry_DC();

            // The three top-level lists are created before any database work, so later Add calls
            // never meet a null list, even when no test matches or no findings come back.
            AsseEntry_DCObj.AssessmentTestTypeGridDetails = new List<AssessmentTestTypeGridDetails>();
            AsseEntry_DCObj.lstKeyFindings = new List<AssessmentKeyFindings>();
            AsseEntry_DCObj.lstActionPlan = new List<AssessmentActionPlan>();

            // Template version, starting at "1". Only the ASTT006 branch replaces it, and it is
            // never reset, so the value chosen for one screen-coded test is also passed to
            // Templetecreate for every later test in the loop.
            string Version = "1";

            // intAsseEntry advances once per test row, exactly as one grid item is added per row,
            // so AssessmentTestTypeGridDetails[intAsseEntry] is always the item just added. i is
            // the row position inside ds.Tables[2], and j counts result calls across the whole
            // method.
            int intAsseEntry = 0; int i = 0; int j = 0;
            try
            {
                // Screen code of the current test. It is cleared for each test row and set only
                // when that row has one, and it selects both the result-mapping branch and the
                // template call.
                string GetSCTestcode = string.Empty;
                using (SqlConnection myconnection = new SqlConnection(Connectionstring))
                {
                    // The first procedure is read by table index. Tables[0] supplies header
                    // columns such as PLAYERNAME, ASSESSMENTNAME, ASSESSMENTCODE, ASSESSMENTDATE
                    // and CREATEDBY. Tables[1] holds the tests with SCREENCODE and VERSION.
                    // Tables[2] holds saved rows keyed by ASSESSMENTTESTCODE with VALUE,
                    // PLAYERNAME and ASSESSMENTCODE. If fewer tables come back, the indexer throws
                    // and the catch reports it.
                    comm = new SqlCommand("SELNORIX_ASSESSMENTENTRYBASEDTEST_FETCH", myconnection);
                    SqlDataAdapter Testad = new SqlDataAdapter(comm);
                    myconnection.Open();
                    comm.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = InputValues.Clientcode;
                    comm.Parameters.Add("@MODULECODE", SqlDbType.NVarChar).Value = InputValues.Module;
                    // A null or empty assessment code is sent as an empty string, so the procedure
                    // always receives a text value for this parameter.
                    comm.Parameters.Add("@ASSESSMENTCODE", SqlDbType.NVarChar).Value = (string.IsNullOrEmpty(InputValues.Assessment) ? string.Empty : InputValues.Assessment);
                    // A supplied Player wins; otherwise Userreferencecode is sent as the player
                    // key. The per-test call makes a similar choice, but there it depends on
                    // Assessmententrydate instead of Player.
                    if (InputValues.Player != null)
                    {
                        comm.Parameters.Add("@PLAYER", SqlDbType.NVarChar).Value = InputValues.Player;
                    }
                    else
                    {
                        comm.Parameters.Add("@PLAYER", SqlDbType.NVarChar).Value = InputValues.Userreferencecode;
                    }
                    // The first call always sends the caller's date. The per-test call instead
                    // falls back to the header row's date when the caller gave none.
                    comm.Parameters.Add("@ASSESSMENTDATE", SqlDbType.Date).Value = InputValues.Assessmententrydate;
                    comm.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = InputValues.Createdby;
                    comm.CommandType = CommandType.StoredProcedure;
                    var ds = new DataSet();
                    // Fill runs the procedure and loads every result set into ds before the
                    // connection is closed. All later reads of ds work on this in-memory copy.
                    Testad.Fill(ds);
                    myconnection.Close();

                    if (ds != null)
                    {
                        // Creates one grid item per test row, in procedure order. Every row gets
                        // an item even without a screen code, but such items get no detail lists,
                        // result calls or template.
                        foreach (DataRow dr in ds.Tables[1].Rows)
                        {
                            AssessmentTestTypeGridDetails objAssessmentTestTypeGridDetails = new AssessmentTestTypeGridDetails();

                            objAssessmentTestTypeGridDetails.Clientcode = dr["CLIENTCODE"].ToString();
                            objAssessmentTestTypeGridDetails.Test = dr["TESTCODE"].ToString();
                            objAssessmentTestTypeGridDetails.TestName = dr["TESTNAME"].ToString();
                            objAssessmentTestTypeGridDetails.Version = dr["VERSION"].ToString();
                            // The header Version follows each test row's VERSION as the loop runs.
                            // After any completed result call it is set again, this time from the
                            // first test row.
                            AsseEntry_DCObj.Version = objAssessmentTestTypeGridDetails.Version;
                            AsseEntry_DCObj.AssessmentTestTypeGridDetails.Add(objAssessmentTestTypeGridDetails);
                            GetSCTestcode = string.Empty;
                            // PLAYERNAME is read from the first saved row for every test, so
                            // Tables[2] must have a row whenever Tables[1] has any; otherwise the
                            // indexer throws and the catch reports the message. A completed result
                            // call later replaces this value with the header table's player name.
                            AsseEntry_DCObj.PlayerName = ds.Tables[2].Rows[0]["PLAYERNAME"].ToString();
                            // Only tests with a non-empty screen code get detail lists, result
                            // calls and a template. DBNull converts to an empty string here, so a
                            // null SCREENCODE counts as none.
                            if (!string.IsNullOrEmpty(dr["SCREENCODE"].ToString()))
                            {
                                GetSCTestcode = dr["SCREENCODE"].ToString();
                                string gvTestCode1 = dr["TESTCODE"].ToString();

                                // i is reset so it counts rows of Tables[2] from the start for
                                // this test. That keeps Tables[2].Rows[i] pointing at the same row
                                // as dr11 inside the loop below.
                                i = 0;
                                // All seven detail lists are created for the current item whatever
                                // its screen code is. Only the list matching the branch below
                                // receives rows; the others stay empty.
                                AsseEntry_DCObj.AssessmentTestTypeGridDetails[intAsseEntry].AssessmentTestTypeROMDetails = new List<TestROM>();
                                AsseEntry_DCObj.AssessmentTestTypeGridDetails[intAsseEntry].AssessmentTestTypeSPECIALDetails = new List<TestSpecial>();
                                AsseEntry_DCObj.AssessmentTestTypeGridDetails[intAsseEntry].AssessmentTestTypeMMTDetails = new List<TestMMT>();
                                AsseEntry_DCObj.AssessmentTestTypeGridDetails[intAsseEntry].AssessmentTestTypeGAITDetails = new List<TestGait>();
                                AsseEntry_DCObj.AssessmentTestTypeGridDetails[intAsseEntry].AssessmentTestTypePOSTUREDetails = new List<TestPosture>();
                                AsseEntry_DCObj.AssessmentTestTypeGridDetails[intAsseEntry].AssessmentTestTypeSCDetails = new List<TestSC>();
                                AsseEntry_DCObj.AssessmentTestTypeGridDetails[intAsseEntry].AssessmentTestTypeCOACHINGDetails = new List<TestCoachingDes>();
                                // Scans every saved row and keeps those whose ASSESSMENTTESTCODE
                                // equals this test's code. Each match triggers its own result
                                // call, and that call's rows are appended to the same lists. For
                                // example, a test with two matching saved rows ends up with the
                                // detail rows of both calls, in order.
                                foreach (DataRow dr11 in ds.Tables[2].Rows)
                                {
                                    if (dr11["ASSESSMENTTESTCODE"].ToString() == gvTestCode1)
                                    {
                                        // VALUE of the matched saved row, read through i, which
                                        // points at the same row as dr11.
                                        var savedValue = ds.Tables[2].Rows[i]["VALUE"].ToString();
                                        // Opens a fresh connection for each matched row. The using
                                        // block closes it even if Fill throws.
                                        using (SqlConnection myconnection1 = new SqlConnection(Connectionstring))
                                        {
                                            // The result procedure is also read by index.
                                            // Tables[0] holds the detail rows for the screen code,
                                            // and Tables[1] holds option or description rows.
                                            // Tables[2] and Tables[3] are read as key findings and
                                            // action plan, but only on the very first call.
                                            SqlCommand getTestResultDataCmd = new SqlCommand("SELNORIX_ASSESSMENTENTRYFORM_TESTBASED_GRIDRESULTS", myconnection1);
                                            SqlDataAdapter gettestResultDataAd = new SqlDataAdapter(getTestResultDataCmd);
                                            myconnection1.Open();
                                            getTestResultDataCmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = InputValues.Clientcode;
                                            getTestResultDataCmd.Parameters.Add("@SCREENTESTCODE", SqlDbType.NVarChar).Value = GetSCTestcode;
                                            // A saved VALUE of "0" sends an empty SAVEDDATA flag,
                                            // and any other value, including an empty string,
                                            // sends "YES". For example, "0" gives "", while "1" or
                                            // "" gives "YES".
                                            if (savedValue == "0")
                                            {
                                                getTestResultDataCmd.Parameters.Add("@SAVEDDATA", SqlDbType.NVarChar).Value = "";
                                            }
                                            else
                                            {
                                                getTestResultDataCmd.Parameters.Add("@SAVEDDATA", SqlDbType.NVarChar).Value = "YES";
                                            }
                                            // When an entry date is given, the caller's assessment
                                            // code is sent. Otherwise the code comes from the
                                            // first header row, so Tables[0] must then have at
                                            // least one row.
                                            if (InputValues.Assessmententrydate != null)
                                            {
                                                getTestResultDataCmd.Parameters.Add("@ASSESSMENTCODE", SqlDbType.NVarChar).Value = InputValues.Assessment;
                                            }
                                            else
                                            {
                                                getTestResultDataCmd.Parameters.Add("@ASSESSMENTCODE", SqlDbType.NVarChar).Value = ds.Tables[0].Rows[0]["ASSESSMENTCODE"].ToString();
                                            }
                                            getTestResultDataCmd.Parameters.Add("@MODULECODE", SqlDbType.NVarChar).Value = InputValues.Module;
                                            getTestResultDataCmd.Parameters.Add("@ASSESSMENTTESTCODE", SqlDbType.NVarChar).Value = gvTestCode1;
                                            getTestResultDataCmd.Parameters.Add("@ASSESSMENTTESTTYPECODE", SqlDbType.NVarChar).Value = dr11["ASSESSMENTTESTTYPECODE"].ToString();

                                            DateTime assesmentdate1;
                                            // The same condition also picks the sources for
                                            // player, creator and date. With a date given, the
                                            // caller's values are used; without one, the header
                                            // row's date and creator are used along with
                                            // Userreferencecode. Version is sent from the test
                                            // row's VERSION string in both cases through an Int
                                            // parameter, so it must hold an integer when the
                                            // command runs.
                                            if (InputValues.Assessmententrydate != null)
                                            {
                                                assesmentdate1 = Convert.ToDateTime(InputValues.Assessmententrydate);
                                                getTestResultDataCmd.Parameters.Add("@ASSESSMENTDATE", SqlDbType.Date).Value = assesmentdate1.ToShortDateString();
                                                getTestResultDataCmd.Parameters.Add("@PLAYER", SqlDbType.NVarChar).Value = InputValues.Player;
                                                getTestResultDataCmd.Parameters.Add("@VERSION", SqlDbType.Int).Value = objAssessmentTestTypeGridDetails.Version;
                                                getTestResultDataCmd.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = InputValues.Createdby;
                                            }
                                            else
                                            {
                                                assesmentdate1 = Convert.ToDateTime(ds.Tables[0].Rows[0]["ASSESSMENTDATE"].ToString());
                                                getTestResultDataCmd.Parameters.Add("@ASSESSMENTDATE", SqlDbType.Date).Value = assesmentdate1.ToShortDateString();
                                                getTestResultDataCmd.Parameters.Add("@PLAYER", SqlDbType.NVarChar).Value = InputValues.Userreferencecode;
                                                getTestResultDataCmd.Parameters.Add("@VERSION", SqlDbType.Int).Value = objAssessmentTestTypeGridDetails.Version;
                                                getTestResultDataCmd.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = ds.Tables[0].Rows[0]["CREATEDBY"].ToString();
                                            }
                                            // CurrPlayer is passed through unchanged and is sent
                                            // only to this per-test procedure, not to the first
                                            // one.
                                            getTestResultDataCmd.Parameters.Add("@CURRPLAYER", SqlDbType.NVarChar).Value = InputValues.CurrPlayer;
                                            getTestResultDataCmd.CommandType = CommandType.StoredProcedure;
                                            var TestResultData = new DataSet();
                                            // Fill loads this matched row's result sets, and the
                                            // connection closes right after. Everything below
                                            // reads only TestResultData and ds.
                                            gettestResultDataAd.Fill(TestResultData);
                                            myconnection1.Close();
                                            if (TestResultData != null)
                                            {
                                                // j is never reset, so it equals 1 only for the
                                                // first matched saved row of the first screen-coded
                                                // test in the whole response.
                                                j = j + 1;//Key Findings head

                                                // Key findings and action plan are loaded from that
                                                // first call alone. Later calls never read Tables[2]
                                                // or Tables[3], so each finding is added once rather
                                                // than once per call.
                                                if (j == 1) //Key Findings head
                                                {
                                                    foreach (DataRow kfrow in TestResultData.Tables[2].Rows)                                                //Key Findings head
                                                    {                                                                                               //Key Findings head
                                                        // Each key-finding row keeps its assessment name,
                                                        // findings, comments and ASSESSMENTTESTTYPECODE.
                                                        AssessmentKeyFindings AssessmentResult = new AssessmentKeyFindings();                       //Key Findings head
                                                        AssessmentResult.KeyAssessmentName = kfrow["ASSESSMENTNAME"].ToString();                    //Key Findings head
                                                        AssessmentResult.KeyFindings = kfrow["FINDINGS"].ToString();                                //Key Findings head
                                                        AssessmentResult.KeyComments = kfrow["COMMENTS"].ToString();                                //Key Findings head
                                                        AssessmentResult.Testcode = kfrow["ASSESSMENTTESTTYPECODE"].ToString();
                                                        AsseEntry_DCObj.lstKeyFindings.Add(AssessmentResult);                                       //Key Findings head
                                                    }                                                                                               //Key Findings head
                                                    // Action plan rows come from Tables[3] of the same
                                                    // first call, giving one entry per row with its
                                                    // diagnosis and advised treatments.
                                                    foreach (DataRow kfrow in TestResultData.Tables[3].Rows)                                                 //Action Plan
                                                    {                                                                                               //Action Plan
                                                        AssessmentActionPlan AssessmentActionPlan = new AssessmentActionPlan();                       //Action Plan
                                                        AssessmentActionPlan.Diagnosis = kfrow["DIAGNOSIS"].ToString();                    //Action Plan
                                                        AssessmentActionPlan.TreatmentsAdviced = kfrow["TREATMENTSADVICED"].ToString();                                //Action Plan

                                                        AsseEntry_DCObj.lstActionPlan.Add(AssessmentActionPlan);                                       //Action Plan
                                                    }                                                                                               //Action Plan
                                                }


                                                // The screen code, not the test code, decides how
                                                // Tables[0] is mapped: ASTT001 to ASTT007 each fill
                                                // one of the seven lists on the current grid item.
                                                // Any other code maps no rows, yet the header fields
                                                // below are still set and Status still becomes true.
                                                if (GetSCTestcode.ToString().Equals("ASTT001"))                                                     //Assessment ROM Result
                                                {                                                                                                   //Assessment ROM Result
                                                    foreach (DataRow dr1 in TestResultData.Tables[0].Rows)
                                                    {
                                                        TestROM objettrom = new TestROM();
                                                        objettrom.Clientcode = dr1["CLIENTCODE"].ToString();
                                                        objettrom.Testcode = dr1["TESTCODE"].ToString();
                                                        objettrom.Joint = dr1["JOINT"].ToString();
                                                        objettrom.Movement = dr1["MOVEMENT"].ToString();
                                                        objettrom.Side = dr1["SIDE"].ToString();
                                                        objettrom.SideName = dr1["SIDENAME"].ToString();
                                                        objettrom.Minimumrange = dr1["MINIMUMRANGE"].ToString();
                                                        objettrom.Maximumrange = dr1["MAXIMUMRANGE"].ToString();
                                                        // Ranges joins the two bounds with a dash. For
                                                        // example, MINIMUMRANGE 0 and MAXIMUMRANGE 180 give
                                                        // "0-180", and two empty bounds give "-".
                                                        objettrom.Ranges = dr1["MINIMUMRANGE"].ToString() + '-' + dr1["MAXIMUMRANGE"].ToString();
                                                        objettrom.Unit = dr1["UNIT"].ToString();
                                                        objettrom.UnitName = dr1["UNITNAME"].ToString();
                                                        objettrom.Left = dr1["LEFT"].ToString();
                                                        objettrom.Right = dr1["RIGHT"].ToString();
                                                        objettrom.Center = dr1["CENTRAL"].ToString();
                                                        objettrom.Inference = dr1["INFERENCE"].ToString();
                                                        objettrom.Remarks = dr1["REMARKS"].ToString();
                                                        objettrom.Recordstatus = dr1["RECORDSTATUS"].ToString();
                                                        objettrom.Createdby = dr1["CREATEDBY"].ToString();
                                                        objettrom.Createddate = dr1["CREATEDDATE"].ToString();
                                                        objettrom.Modifiedby = dr1["MODIFIEDBY"].ToString();
                                                        objettrom.Modifieddate = dr1["MODIFIEDDATE"].ToString();
                                                        // isChecked always starts false in every branch;
                                                        // only isIgnored comes from the data.
                                                        objettrom.isChecked = false;
                                                        // An empty or null IGNORED is read as false.
                                                        // Otherwise Convert.ToBoolean parses the text and
                                                        // accepts "True" or "False" in any letter case. Any
                                                        // other text throws a FormatException, which the
                                                        // catch turns into the response message. The same
                                                        // rule repeats in every branch.
                                                        objettrom.isIgnored = dr1["IGNORED"].ToString() != "" ? Convert.ToBoolean(dr1["IGNORED"].ToString()) : false;
                                                        AsseEntry_DCObj.AssessmentTestTypeGridDetails[intAsseEntry].AssessmentTestTypeROMDetails.Add(objettrom);
                                                    }
                                                }                                                                                                   //Assessment ROM ResultEnd
                                                else if (GetSCTestcode.ToString().Equals("ASTT002"))                                                //Assessment Special Result
                                                {                                                                                                   //Assessment Special Result
                                                    // Special tests: every Tables[0] row becomes one
                                                    // entry carrying its region, test name, side, result
                                                    // and per-side results.
                                                    foreach (DataRow dr2 in TestResultData.Tables[0].Rows)                                          //Assessment Special Result
                                                        {                                                                                           //Assessment Special Result
                                                            TestSpecial objtest = new TestSpecial();                                                //Assessment Special Result
                                                            objtest.lstTestSpecialPosNeg = new List<TestSpecial>();                                 //Assessment Special Result
                                                            objtest.Clientcode = dr2["CLIENTCODE"].ToString();                                      //Assessment Special Result
                                                            objtest.Testcode = dr2["TESTCODE"].ToString();                                          //Assessment Special Result
                                                            objtest.Region = dr2["REGION"].ToString();                                              //Assessment Special Result
                                                            objtest.Testname = dr2["TESTNAME"].ToString();                                          //Assessment Special Result
                                                            objtest.Side = dr2["SIDE"].ToString();                                                  //Assessment Special Result
                                                            objtest.SideName = dr2["SIDENAME"].ToString();                                          //Assessment Special Result
                                                            objtest.Result = dr2["RESULT"].ToString();                                              //Assessment Special Result
                                                            objtest.ResultName = dr2["RESULTNAME"].ToString();                                      //Assessment Special Result
                                                            objtest.Recordstatus = dr2["RECORDSTATUS"].ToString();                                      //Assessment Special Result
                                                            objtest.Createdby = dr2["CREATEDBY"].ToString();                                      //Assessment Special Result
                                                            objtest.Createddate = dr2["CREATEDDATE"].ToString();                                      //Assessment Special Result
                                                            objtest.Modifiedby = dr2["MODIFIEDBY"].ToString();                                      //Assessment Special Result
                                                            objtest.Modifieddate = dr2["MODIFIEDDATE"].ToString();                                      //Assessment Special Result
                                                            objtest.Inference = dr2["INFERENCE"].ToString();
                                                            objtest.ResultLeft = dr2["LEFT"].ToString();
                                                            objtest.ResultRight = dr2["RIGHT"].ToString();
                                                            objtest.ResultCenter = dr2["CENTRAL"].ToString();
                                                            objtest.Remarks = dr2["REMARKS"].ToString();
                                                            objtest.isChecked = false;
                                                            objtest.isIgnored = dr2["IGNORED"].ToString() != "" ? Convert.ToBoolean(dr2["IGNORED"].ToString()) : false;
                                                            // Tables[1] is a shared list of selectable results,
                                                            // and the whole list is copied into each row's
                                                            // lstTestSpecialPosNeg. For example, 4 test rows and
                                                            // 2 options give 4 lists of 2 entries each.
                                                            foreach (DataRow dr21 in TestResultData.Tables[1].Rows)
                                                            {
                                                                TestSpecial objtest1 = new TestSpecial();
                                                                objtest1.Result = dr21["RESULT"].ToString();
                                                                objtest1.ResultName = dr21["RESULTNAME"].ToString();
                                                                objtest.lstTestSpecialPosNeg.Add(objtest1);
                                                            }
                                                            AsseEntry_DCObj.AssessmentTestTypeGridDetails[intAsseEntry].AssessmentTestTypeSPECIALDetails.Add(objtest);
                                                        }
                                                }                                                                                                   //Assessment Special Result
                                                else if (GetSCTestcode.ToString().Equals("ASTT003"))                                                //Assessment MMT Result
                                                {                                                                                                   //Assessment MMT Result
                                                    foreach (DataRow dr3 in TestResultData.Tables[0].Rows)                                          //Assessment MMT Result
                                                    {                                                                                               //Assessment MMT Result
                                                        // MMT rows follow the same pattern as special tests,
                                                        // but carry joint, motion and muscle instead of
                                                        // region and test name.
                                                        TestMMT objtestmmt = new TestMMT();
                                                        objtestmmt.lstTestMMTType = new List<TestMMT>();                                        //Assessment MMT Result
                                                        objtestmmt.Clientcode = dr3["CLIENTCODE"].ToString();                                   //Assessment MMT Result
                                                        objtestmmt.Testcode = dr3["TESTCODE"].ToString();                                       //Assessment MMT Result
                                                        objtestmmt.Joint = dr3["JOINT"].ToString();                                             //Assessment MMT Result
                                                        objtestmmt.Motion = dr3["MOTION"].ToString();
                                                        objtestmmt.Muscle = dr3["MUSCLE"].ToString();
                                                        objtestmmt.Side = dr3["SIDE"].ToString();                                               //Assessment MMT Result
                                                        objtestmmt.SideName = dr3["SIDENAME"].ToString();                                       //Assessment MMT Result
                                                        objtestmmt.Result = dr3["RESULT"].ToString();
                                                        objtestmmt.ResultName = dr3["RESULTNAME"].ToString();
                                                        objtestmmt.Recordstatus = dr3["RECORDSTATUS"].ToString();
                                                        objtestmmt.Createdby = dr3["CREATEDBY"].ToString();
                                                        objtestmmt.Createddate = dr3["CREATEDDATE"].ToString();
                                                        objtestmmt.Modifiedby = dr3["MODIFIEDBY"].ToString();
                                                        objtestmmt.Modifieddate = dr3["MODIFIEDDATE"].ToString();
                                                        objtestmmt.Inference = dr3["INFERENCE"].ToString();
                                                        objtestmmt.ResultLeft = dr3["LEFT"].ToString();
                                                        objtestmmt.ResultRight = dr3["RIGHT"].ToString();
                                                        objtestmmt.ResultCenter = dr3["CENTRAL"].ToString();
                                                        objtestmmt.Remarks = dr3["REMARKS"].ToString();
                                                        objtestmmt.Inference = dr3["INFERENCE"].ToString();
                                                        objtestmmt.isChecked = false;
                                                        objtestmmt.isIgnored = dr3["IGNORED"].ToString() != "" ? Convert.ToBoolean(dr3["IGNORED"].ToString()) : false;
                                                        // Again each row receives the full Tables[1] option
                                                        // list, here as lstTestMMTType, with only result
                                                        // code and name filled.
                                                        foreach (DataRow dr21 in TestResultData.Tables[1].Rows)
                                                        {
                                                            TestMMT objtestmmt1 = new TestMMT();
                                                            objtestmmt1.Result = dr21["RESULT"].ToString();
                                                            objtestmmt1.ResultName = dr21["RESULTNAME"].ToString();
                                                            objtestmmt.lstTestMMTType.Add(objtestmmt1);
                                                        }
                                                        AsseEntry_DCObj.AssessmentTestTypeGridDetails[intAsseEntry].AssessmentTestTypeMMTDetails.Add(objtestmmt);
                                                    }                                                                                               //Assessment MMT Result
                                                }                                                                                                   //Assessment MMT ResultEnd
                                                else if (GetSCTestcode.ToString().Equals("ASTT004"))                                                //Assessment Gait Result
                                                {                                                                                                   //Assessment Gait Result
                                                    foreach (DataRow dr4 in TestResultData.Tables[0].Rows)                                          //Assessment Gait Result
                                                    {                                                                                               //Assessment Gait Result
                                                        // Gait rows also carry plane, units and a VALUE
                                                        // column copied into Values. The Tables[1] option
                                                        // list is attached to each row, as in the other
                                                        // branches.
                                                        TestGait objtestgait = new TestGait();
                                                        objtestgait.lstTestGaitCmbValues = new List<TestGait>();                                //Assessment Gait Result
                                                        objtestgait.Clientcode = dr4["CLIENTCODE"].ToString();                                  //Assessment Gait Result
                                                        objtestgait.Testcode = dr4["TESTCODE"].ToString();                                      //Assessment Gait Result
                                                        objtestgait.Plane = dr4["PLANE"].ToString();                                          //Assessment Gait Result
                                                        objtestgait.Testname = dr4["TESTNAME"].ToString();                                      //Assessment Gait Result
                                                        objtestgait.Side = dr4["SIDE"].ToString();                                              //Assessment Gait Result
                                                        objtestgait.SideName = dr4["SIDENAME"].ToString();                                      //Assessment Gait Result
                                                        objtestgait.Units = dr4["UNITS"].ToString();                                            //Assessment Gait Result
                                                        objtestgait.UnitsName = dr4["UNITSNAME"].ToString();                                    //Assessment Gait Result
                                                        objtestgait.Result = dr4["RESULT"].ToString();                                          //Assessment Gait Result
                                                        objtestgait.ResultName = dr4["RESULTNAME"].ToString();                                  //Assessment Gait Result
                                                        objtestgait.Recordstatus = dr4["RECORDSTATUS"].ToString();                                  //Assessment Gait Result
                                                        objtestgait.Createdby = dr4["CREATEDBY"].ToString();                                  //Assessment Gait Result
                                                        objtestgait.Createddate = dr4["CREATEDDATE"].ToString();                                  //Assessment Gait Result
                                                        objtestgait.Modifiedby = dr4["MODIFIEDBY"].ToString();                                  //Assessment Gait Result
                                                        objtestgait.Modifieddate = dr4["MODIFIEDDATE"].ToString();                                  //Assessment Gait Result
                                                        objtestgait.isChecked = false;
                                                        objtestgait.Inference = dr4["INFERENCE"].ToString();
                                                        objtestgait.ResultLeft = dr4["LEFT"].ToString();
                                                        objtestgait.ResultRight = dr4["RIGHT"].ToString();
                                                        objtestgait.ResultCenter = dr4["CENTRAL"].ToString();
                                                        objtestgait.Remarks = dr4["REMARKS"].ToString();
                                                        objtestgait.Values = dr4["VALUE"].ToString();
                                                        objtestgait.isIgnored = dr4["IGNORED"].ToString() != "" ? Convert.ToBoolean(dr4["IGNORED"].ToString()) : false;
                                                        foreach (DataRow dr21 in TestResultData.Tables[1].Rows)
                                                        {
                                                            TestGait objtestgait1 = new TestGait();
                                                            objtestgait1.Result = dr21["RESULT"].ToString();
                                                            objtestgait1.ResultName = dr21["RESULTNAME"].ToString();
                                                            objtestgait.lstTestGaitCmbValues.Add(objtestgait1);
                                                        }
                                                        AsseEntry_DCObj.AssessmentTestTypeGridDetails[intAsseEntry].AssessmentTestTypeGAITDetails.Add(objtestgait);
                                                    }                                                                                               //Assessment Gait Result
                                                }                                                                                                   //Assessment Gait ResultEnd
                                                else if (GetSCTestcode.ToString().Equals("ASTT005"))                                                //Assessment Posture Result
                                                {                                                                                                   //Assessment Posture Result
                                                    foreach (DataRow dr5 in TestResultData.Tables[0].Rows)                                          //Assessment Posture Result
                                                    {                                                                                               //Assessment Posture Result
                                                        // Posture rows use view and region where gait uses
                                                        // plane and test name. Apart from that, the mapping
                                                        // and option lists follow the gait branch.
                                                        TestPosture objtestpost = new TestPosture();
                                                        objtestpost.lstTestPostureCmbValues = new List<TestPosture>();                    //Assessment Posture Result
                                                        objtestpost.Clientcode = dr5["CLIENTCODE"].ToString();                                  //Assessment Posture Result
                                                        objtestpost.Testcode = dr5["TESTCODE"].ToString();                                      //Assessment Posture Result
                                                        objtestpost.View = dr5["VIEW"].ToString();                                          //Assessment Posture Result
                                                        objtestpost.Region = dr5["REGION"].ToString();                                          //Assessment Posture Result
                                                        objtestpost.Side = dr5["SIDE"].ToString();                                              //Assessment Posture Result
                                                        objtestpost.SideName = dr5["SIDENAME"].ToString();                                      //Assessment Posture Result
                                                        objtestpost.Units = dr5["UNITS"].ToString();                                            //Assessment Posture Result
                                                        objtestpost.UnitsName = dr5["UNITSNAME"].ToString();                                    //Assessment Posture Result
                                                        objtestpost.Result = dr5["RESULT"].ToString();                                          //Assessment Posture Result
                                                        objtestpost.ResultName = dr5["RESULTNAME"].ToString();                                  //Assessment Posture Result
                                                        objtestpost.Recordstatus = dr5["RECORDSTATUS"].ToString();                                  //Assessment Posture Result
                                                        objtestpost.Createdby = dr5["CREATEDBY"].ToString();                                  //Assessment Posture Result
                                                        objtestpost.Createddate = dr5["CREATEDDATE"].ToString();                                  //Assessment Posture Result
                                                        objtestpost.Modifiedby = dr5["MODIFIEDBY"].ToString();                                  //Assessment Posture Result
                                                        objtestpost.Modifieddate = dr5["MODIFIEDDATE"].ToString();                                  //Assessment Posture Result
                                                        objtestpost.Inference = dr5["INFERENCE"].ToString();
                                                        objtestpost.ResultLeft = dr5["LEFT"].ToString();
                                                        objtestpost.ResultRight = dr5["RIGHT"].ToString();
                                                        objtestpost.ResultCenter = dr5["CENTRAL"].ToString();
                                                        objtestpost.Remarks = dr5["REMARKS"].ToString();
                                                        objtestpost.Values = dr5["VALUE"].ToString();
                                                        objtestpost.isIgnored = dr5["IGNORED"].ToString() != "" ? Convert.ToBoolean(dr5["IGNORED"].ToString()) : false;
                                                        objtestpost.isChecked = false;
                                                        foreach (DataRow dr21 in TestResultData.Tables[1].Rows)
                                                        {
                                                            TestPosture objtestpost1 = new TestPosture();
                                                            objtestpost1.Result = dr21["RESULT"].ToString();
                                                            objtestpost1.ResultName = dr21["RESULTNAME"].ToString();
                                                            objtestpost.lstTestPostureCmbValues.Add(objtestpost1);
                                                        }
                                                        AsseEntry_DCObj.AssessmentTestTypeGridDetails[intAsseEntry].AssessmentTestTypePOSTUREDetails.Add(objtestpost);
                                                    }                                                                                               //Assessment Posture Result
                                                }                                                                                                   //Assessment Posture ResultEnd
                                                else if (GetSCTestcode.ToString().Equals("ASTT006"))                                                //Assessment SC Result
                                                {                                                                                                   //Assessment SC Result
                                                    foreach (DataRow dr6 in TestResultData.Tables[0].Rows)                                          //Assessment SC Result
                                                    {                                                                                               //Assessment SC Result
                                                        // SC rows hold up to nine trials, each with a left,
                                                        // right and central number converted to decimal,
                                                        // plus the number of trials and a score evaluation.
                                                        TestSC objtestsc = new TestSC();
                                                        objtestsc.Clientcode = dr6["CLIENTCODE"].ToString();                                    //Assessment SC Result
                                                        objtestsc.Testcode = dr6["TESTCODE"].ToString();                                        //Assessment SC Result
                                                        objtestsc.Component = dr6["COMPONENT"].ToString();                                      //Assessment SC Result
                                                        objtestsc.Testname = dr6["TESTNAME"].ToString();                                        //Assessment SC Result
                                                        objtestsc.Side = dr6["SIDE"].ToString();                                                //Assessment SC Result
                                                        objtestsc.SideName = dr6["SIDENAME"].ToString();                                        //Assessment SC Result
                                                        objtestsc.Nooftrials = dr6["NOOFTRIALS"].ToString();
                                                        objtestsc.Units = dr6["UNITS"].ToString();
                                                        objtestsc.UnitsName = dr6["UNITSNAME"].ToString();
                                                        objtestsc.Inference = dr6["INFERENCE"].ToString();
                                                        // Convert.ToDecimal on an empty string throws a
                                                        // FormatException. So LEFT1, RIGHT1 and every trial
                                                        // column from LEFT2 through CENTRAL9 must hold a
                                                        // number; a single empty value aborts the whole
                                                        // response through the catch. Parsing follows the
                                                        // current culture's decimal separator.
                                                        objtestsc.Left1 = Convert.ToDecimal(dr6["LEFT1"].ToString());
                                                         objtestsc.Right1 = Convert.ToDecimal(dr6["RIGHT1"].ToString());
                                                        // CENTRAL1 alone may be empty, in which case it maps
                                                        // to 0.
                                                        if(dr6["CENTRAL1"].ToString() != "")
                                                        { 
                                                        objtestsc.Central1 = Convert.ToDecimal(dr6["CENTRAL1"].ToString());
                                                        }
                                                        else
                                                        { 
                                                            objtestsc.Central1 = 0;
                                                        }
                                                         objtestsc.Left2 = Convert.ToDecimal(dr6["LEFT2"].ToString());
                                                        objtestsc.Right2 = Convert.ToDecimal(dr6["RIGHT2"].ToString());
                                                        objtestsc.Central2 = Convert.ToDecimal(dr6["CENTRAL2"].ToString());
                                                           objtestsc.Left3 = Convert.ToDecimal(dr6["LEFT3"].ToString());
                                                        objtestsc.Right3 = Convert.ToDecimal(dr6["RIGHT3"].ToString());
                                                        objtestsc.Central3 = Convert.ToDecimal(dr6["CENTRAL3"].ToString());
                                                           objtestsc.Left4 = Convert.ToDecimal(dr6["LEFT4"].ToString());
                                                        objtestsc.Right4 = Convert.ToDecimal(dr6["RIGHT4"].ToString());
                                                        objtestsc.Central4 = Convert.ToDecimal(dr6["CENTRAL4"].ToString());
                                                           objtestsc.Left5 = Convert.ToDecimal(dr6["LEFT5"].ToString());
                                                        objtestsc.Right5 = Convert.ToDecimal(dr6["RIGHT5"].ToString());
                                                        objtestsc.Central5 = Convert.ToDecimal(dr6["CENTRAL5"].ToString());
                                                           objtestsc.Left6 = Convert.ToDecimal(dr6["LEFT6"].ToString());
                                                        objtestsc.Right6 = Convert.ToDecimal(dr6["RIGHT6"].ToString());
                                                        objtestsc.Central6 = Convert.ToDecimal(dr6["CENTRAL6"].ToString());
                                                           objtestsc.Left7 = Convert.ToDecimal(dr6["LEFT7"].ToString());
                                                        objtestsc.Right7 = Convert.ToDecimal(dr6["RIGHT7"].ToString());
                                                        objtestsc.Central7 = Convert.ToDecimal(dr6["CENTRAL7"].ToString());
                                                           objtestsc.Left8 = Convert.ToDecimal(dr6["LEFT8"].ToString());
                                                        objtestsc.Right8 = Convert.ToDecimal(dr6["RIGHT8"].ToString());
                                                        objtestsc.Central8 = Convert.ToDecimal(dr6["CENTRAL8"].ToString());
                                                           objtestsc.Left9 = Convert.ToDecimal(dr6["LEFT9"].ToString());
                                                        objtestsc.Right9 = Convert.ToDecimal(dr6["RIGHT9"].ToString());
                                                        objtestsc.Central9 = Convert.ToDecimal(dr6["CENTRAL9"].ToString());
                                                        objtestsc.Scoreevaluation = dr6["SCOREEVALUATION"].ToString();
                                                        objtestsc.ScoreevaluationName = dr6["SCOREEVALUATIONNAME"].ToString();
                                                        objtestsc.Recordstatus = dr6["RECORDSTATUS"].ToString();
                                                        objtestsc.Createdby = dr6["CREATEDBY"].ToString();
                                                        objtestsc.Createddate = dr6["CREATEDDATE"].ToString();
                                                        objtestsc.Modifiedby = dr6["MODIFIEDBY"].ToString();
                                                        objtestsc.Modifieddate = dr6["MODIFIEDDATE"].ToString();
                                                        objtestsc.Remarks = dr6["REMARKS"].ToString();
                                                        objtestsc.isIgnored = dr6["IGNORED"].ToString() != "" ? Convert.ToBoolean(dr6["IGNORED"].ToString()) : false;

                                                        objtestsc.isChecked = false;
                                                        AsseEntry_DCObj.AssessmentTestTypeGridDetails[intAsseEntry].AssessmentTestTypeSCDetails.Add(objtestsc);
                                                    }
                                                    // Version becomes the largest NOOFTRIALS among this
                                                    // item's SC rows, ordering first by length and then
                                                    // by text. For example, "3", "10" and "5" sort to
                                                    // "3", "5", "10", so "10" is picked where plain text
                                                    // order would pick "5". This numeric effect holds
                                                    // for digit strings without leading zeros. The value
                                                    // is recomputed after each result call over all rows
                                                    // accumulated so far, and with no SC rows
                                                    // LastOrDefault gives null.
                                                    Version = AsseEntry_DCObj.AssessmentTestTypeGridDetails[intAsseEntry].AssessmentTestTypeSCDetails.Select(x => x.Nooftrials).OrderBy(s => s.Length).ThenBy(s => s).LastOrDefault();
                                                }                                                                                                   //Assessment SC ResultEnd
                                                else if (GetSCTestcode.ToString().Equals("ASTT007"))                                                //Assessment Coaching Result
                                                {                                                                                                   //Assessment Coaching Result
                                                    foreach (DataRow dr7 in TestResultData.Tables[0].Rows)                                          //Assessment Coaching Result
                                                    {                                                                                               //Assessment Coaching Result
                                                        // Coaching rows keep only KPI, remarks, test code,
                                                        // creator and modifier, together with the usual
                                                        // ignored and checked flags.
                                                        TestCoachingDes objtestcoachingdes = new TestCoachingDes();
                                                        objtestcoachingdes.lstTestCoachingDESCRIPTION = new List<TestCoachingDes>();    //Assessment Coaching Result
                                                        objtestcoachingdes.Clientcode = dr7["CLIENTCODE"].ToString();                           //Assessment Coaching Result
                                                        objtestcoachingdes.Kpi = dr7["KPI"].ToString();                                 //Assessment Coaching Result
                                                        objtestcoachingdes.Createdby = dr7["CREATEDBY"].ToString();                                 //Assessment Coaching Result
                                                        objtestcoachingdes.Modifiedby = dr7["MODIFIEDBY"].ToString();                                //Assessment Coaching Result
                                                        objtestcoachingdes.Remarks = dr7["REMARKS"].ToString();
                                                        objtestcoachingdes.Testcode = dr7["TESTCODE"].ToString();
                                                        objtestcoachingdes.isIgnored = dr7["IGNORED"].ToString() != "" ? Convert.ToBoolean(dr7["IGNORED"].ToString()) : false;
                                                        objtestcoachingdes.isChecked = false;
                                                        // Unlike the other branches, Tables[1] rows are
                                                        // filtered by KPI. A row with KPI "K1" collects only
                                                        // the description rows whose KPI is also "K1", which
                                                        // may be none.
                                                        foreach (DataRow dr71 in TestResultData.Tables[1].Rows)
                                                        {
                                                            if (dr71["KPI"].ToString() == objtestcoachingdes.Kpi)
                                                            {
                                                                TestCoachingDes objtestcoachingdes1 = new TestCoachingDes();
                                                                objtestcoachingdes1.Testcode = dr71["TESTCODE"].ToString();
                                                                objtestcoachingdes1.Description = dr71["DESCRIPTION"].ToString();
                                                                objtestcoachingdes1.Kpi = dr71["KPI"].ToString();
                                                                objtestcoachingdes.lstTestCoachingDESCRIPTION.Add(objtestcoachingdes1);
                                                            }
                                                        }
                                                        AsseEntry_DCObj.AssessmentTestTypeGridDetails[intAsseEntry].AssessmentTestTypeCOACHINGDetails.Add(objtestcoachingdes);
                                                    }

                                                }                                                                                                   //Assessment Coaching ResultEnd
                                                // Status and Message are assigned here only, after a
                                                // result call completes. If no test has both a
                                                // screen code and a matching saved row, this method
                                                // never assigns them on the success path.
                                                AsseEntry_DCObj.Status = true;
                                                AsseEntry_DCObj.Message = "Success";

                                                // ChkexistsValue is the VALUE of the first saved
                                                // row, whichever row triggered this call.
                                                AsseEntry_DCObj.ChkexistsValue = ds.Tables[2].Rows[0]["VALUE"].ToString();

                                                // Version is reset to the first test row's VERSION,
                                                // replacing the per-row value set in the outer loop.
                                                // Tables[1] is known to have a row at this point,
                                                // because a test row is being processed.
                                                AsseEntry_DCObj.Version = ds.Tables[1].Rows[0]["VERSION"].ToString();
                                                // PlayerName is taken from the header table here,
                                                // replacing the value read from the first saved row.
                                                AsseEntry_DCObj.PlayerName = ds.Tables[0].Rows[0]["PLAYERNAME"].ToString();
                                                AsseEntry_DCObj.AssessmentName = ds.Tables[0].Rows[0]["ASSESSMENTNAME"].ToString();
                                                AsseEntry_DCObj.Assessment = ds.Tables[0].Rows[0]["ASSESSMENTCODE"].ToString();
                                                // Assessmententrycode comes from the first saved
                                                // row's ASSESSMENTCODE, while Assessment comes from
                                                // the header row; the two are read from different
                                                // tables.
                                                AsseEntry_DCObj.Assessmententrycode = ds.Tables[2].Rows[0]["ASSESSMENTCODE"].ToString();
                                                DateTime assesmentdate;

                                                // The header date is parsed and stored as a short
                                                // date string in Modifieddate, using the current
                                                // culture's format. An empty or unparseable date
                                                // throws and ends in the catch.
                                                assesmentdate = Convert.ToDateTime(ds.Tables[0].Rows[0]["ASSESSMENTDATE"].ToString());
                                                AsseEntry_DCObj.Modifieddate = assesmentdate.ToShortDateString();
                                            }
                                        }
                                    }
                                    // i advances for every saved row, matched or not, so it stays
                                    // equal to dr11's position in Tables[2].
                                    i = i + 1;
                                }
                                AssessmentTemplete objassessmenttemp = new AssessmentTemplete();
                                // After all matched rows are processed, a template is built for
                                // the current test from its screen code, its SC list and the
                                // current Version. For screen codes other than ASTT006, that SC
                                // list is the empty one created above, and Version is whatever an
                                // earlier SC test left, or "1".
                                objassessmenttemp.Templete = Templetecreate(GetSCTestcode, AsseEntry_DCObj.AssessmentTestTypeGridDetails[intAsseEntry].AssessmentTestTypeSCDetails, Version);
                                AsseEntry_DCObj.AssessmentTestTypeGridDetails[intAsseEntry].Templete = objassessmenttemp.Templete;

                            }
                            // Advances even when the test had no screen code, matching the one
                            // grid item added per row, so the index never skips or repeats an
                            // item.
                            intAsseEntry = intAsseEntry + 1;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from SQL, a missing table, row or column, or a value conversion
                // lands here. The object keeps whatever lists were already filled and reports the
                // exception text as its message.
                AsseEntry_DCObj.Status = false;
                AsseEntry_DCObj.Message = ex.Message.ToString();
            }
            // Single exit: the result object, whether success or failure, goes to
            // CommonUtils.WriteJson, and the stream it returns is passed back to the caller.
            return CommonUtils.WriteJson(AsseEntry_DCObj);
        }
    }
}
