/*
 * Builds the grid of tests for one assessment, with each test's saved results and a template, and
 * returns it as one response stream. A first stored procedure lists the assessment's tests in its
 * second result table and a version row in its third. Each test becomes one entry in the response
 * list. Any test row with a screen code triggers a second stored procedure, whose rows are mapped
 * into one of seven detail lists chosen by that code, and then a template is built for the entry.
 * All of it runs inside one try block, so any failure ends the loop and is reported in the
 * response's status and message.
 */
namespace ALRILIX
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.ServiceModel;
    using System.ServiceModel.Web;
    using System.IO;
    using System.Runtime.Serialization.Json;
    using System.Xml.Serialization;
    using System.Data.SqlClient;
    using System.Net.Mail;
    using ALRILIX.DataContract;
    using System.Web.UI.HtmlControls;
    using System.Web.UI;
    using System.Web;
    using System.Web.UI.WebControls;

    public partial class AlriLix : IAlriLix
    {
        /// <summary>
        /// Takes the client, module, assessment and user codes from InputValues and returns a
        /// Stream from CommonUtils.WriteJson. That Stream is returned on both success and failure,
        /// so callers must read Status and Message in the payload rather than expect an exception.
        /// Each test row whose screen code is not empty causes one extra database round trip on its
        /// own connection, so the call cost grows with the number of such rows.
        /// </summary>
        public Stream AssessmentTestTypeBasedRecord(AssessmentForms_DC InputValues)
        {
            string stest = string.Empty;
            // The response object and its grid list are created before the try block, so the catch
            // handler and the final return always have a non-null list to work with.
            AssessmentForms_DC _Result = new AssessmentForms_DC();
            _Result.AssessmentTestTypeGridDetails = new List<AssessmentTestTypeGridDetails>();
            try
            {
                // screenCode, version, noofTrails and the index i are declared once, outside the
                // row loop, so their values carry over from one test row to the next.
                var screenCode = string.Empty;
                string version = string.Empty;
                List<string> noofTrails = new List<string>();
                // version starts at "1" and changes only when an ASTT006 row sets it. Because it
                // is never reset, any row processed after an ASTT006 row passes that row's trial
                // count to Templetecreate unless a later ASTT006 row replaces it.
                version = "1";
                // i is the position in AssessmentTestTypeGridDetails of the entry for the current
                // test row. Each detail list and each template below is written through this
                // index.
                int i = 0;
                using (SqlConnection con = new SqlConnection(Connectionstring))
                {
                    var cmd = new SqlCommand("AGAPT_ASSESSMENTBASEDTEST_FETCH", con);
                    var sda = new SqlDataAdapter(cmd);
                    con.Open();

                    // The first procedure takes the client, module, assessment and creator codes.
                    // All four are sent as NVarChar with no explicit size.
                    cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = InputValues.Clientcode;
                    cmd.Parameters.Add("@MODULECODE", SqlDbType.NVarChar).Value = InputValues.Module;
                    cmd.Parameters.Add("@ASSESSMENTCODE", SqlDbType.NVarChar).Value = InputValues.Assessment;
                    cmd.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = InputValues.Createdby;
                    cmd.CommandType = CommandType.StoredProcedure;
                    DataSet dsres = new DataSet();
                    // Fill runs the procedure and loads every result set it returns. The code
                    // below reads Tables[1] and Tables[2] by position, so the procedure must
                    // return at least three result sets in that order.
                    sda.Fill(dsres);
                    con.Close();
                    if (dsres != null)
                    {
                        // Each row of the second result set is one test in the grid. If the set
                        // has no rows, the response carries an empty list and Status is never set
                        // to true here.
                        foreach (DataRow drs in dsres.Tables[1].Rows)
                        {
                            // Every test row gets a grid entry, with or without a screen code.
                            // This keeps the list aligned with i.
                            AssessmentTestTypeGridDetails dr = new AssessmentTestTypeGridDetails();
                            // DataRow values are read with ToString, so a DBNull column becomes an
                            // empty string rather than null.
                            dr.Clientcode = drs["CLIENTCODE"].ToString();
                            dr.Test = drs["TESTCODE"].ToString();
                            dr.TestName = drs["TESTNAME"].ToString();
                            // Every entry gets the same version: the VERSION value from the first
                            // row of the third result set, plus one. For example, "3" gives "4".
                            // If that table has no rows, or the value is not an integer, an
                            // exception jumps to the catch handler, and the entries already added
                            // are still returned.
                            dr.Version = (int.Parse(dsres.Tables[2].Rows[0]["VERSION"].ToString()) + 1).ToString();
                            _Result.AssessmentTestTypeGridDetails.Add(dr);   
                            // screenCode is cleared for every row so that a code from the previous
                            // row cannot leak into a row that has none.
                            screenCode = string.Empty;
                            // A missing or DBNull screen code yields an empty string, so that row
                            // keeps only its base fields, gets no detail list and no template, and
                            // needs no second query.
                            if (!string.IsNullOrEmpty(drs["SCREENCODE"].ToString()))
                            {
                                
                                screenCode = drs["SCREENCODE"].ToString();
                                // iTestCode is this row's TESTCODE, sent below as the assessment
                                // test code, while screenCode picks which mapping branch runs.
                                var iTestCode = drs["TESTCODE"].ToString();

                                // Each screen-coded row opens its own connection for the second
                                // procedure.
                                using (SqlConnection con1 = new SqlConnection(Connectionstring))
                                {
                                    var cmd1 = new SqlCommand("AGAPT_ASSESSMENTFORM_TESTBASED_GRIDRESULTS", con1);
                                    var sda1 = new SqlDataAdapter(cmd1);
                                    con1.Open();

                                    cmd1.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = InputValues.Clientcode;
                                    cmd1.Parameters.Add("@SCREENTESTCODE", SqlDbType.NVarChar).Value = screenCode;
                                    // SAVEDDATA is always sent as "YES", while the other
                                    // parameters tie the query to this client, assessment, module,
                                    // test and user.
                                    cmd1.Parameters.Add("@SAVEDDATA", SqlDbType.NVarChar).Value = "YES";
                                    cmd1.Parameters.Add("@ASSESSMENTCODE", SqlDbType.NVarChar).Value = InputValues.Assessment;
                                    cmd1.Parameters.Add("@MODULECODE", SqlDbType.NVarChar).Value = InputValues.Module;
                                    cmd1.Parameters.Add("@ASSESSMENTTESTCODE", SqlDbType.NVarChar).Value = iTestCode;
                                    cmd1.Parameters.Add("@USERCODE", SqlDbType.NVarChar).Value = InputValues.Createdby;
                                    cmd1.CommandType = CommandType.StoredProcedure;
                                    DataSet dsres1 = new DataSet();
                                    // The branches below read Tables[0] for the main rows, and
                                    // some of them also read Tables[1], so the procedure's
                                    // result-set layout must match the screen code.
                                    sda1.Fill(dsres1);
                                    con1.Close();


                                    if (dsres1 != null)
                                    {
                                        #region ROM
                                        // Screen codes are matched with exact, case-sensitive
                                        // string comparison, and only one branch runs per row. A
                                        // code outside ASTT001 to ASTT007 creates no detail list,
                                        // but the status and template steps after the branches
                                        // still run.
                                        if (screenCode.ToString().Equals("ASTT001"))
                                        {
                                            // The ROM list is created fresh on the entry at index
                                            // i, then one TestROM is added per row of Tables[0].
                                            _Result.AssessmentTestTypeGridDetails[i].AssessmentTestTypeROMDetails = new List<TestROM>();
                                            foreach (DataRow dr1 in dsres1.Tables[0].Rows)
                                            {

                                                TestROM TestROMRecords = new TestROM();
                                                TestROMRecords.Clientcode = dr1["CLIENTCODE"].ToString();
                                                TestROMRecords.Testcode = dr1["TESTCODE"].ToString();

                                                TestROMRecords.Joint = dr1["JOINT"].ToString();
                                                TestROMRecords.Movement = dr1["MOVEMENT"].ToString();

                                                TestROMRecords.Side = dr1["SIDE"].ToString();
                                                TestROMRecords.SideName = dr1["SIDENAME"].ToString();
                                                TestROMRecords.Minimumrange = dr1["MINIMUMRANGE"].ToString();
                                                TestROMRecords.Maximumrange = dr1["MAXIMUMRANGE"].ToString();
                                                // Ranges joins the two bounds with a hyphen. A
                                                // minimum of "0" and a maximum of "180" gives
                                                // "0-180". If either column is empty, the result
                                                // keeps only the hyphen on that side, for example
                                                // "-180".
                                                TestROMRecords.Ranges = dr1["MINIMUMRANGE"].ToString() + '-' + dr1["MAXIMUMRANGE"].ToString();
                                                TestROMRecords.Unit = dr1["UNIT"].ToString();
                                                TestROMRecords.UnitName = dr1["UNITNAME"].ToString();
                                                TestROMRecords.Recordstatus = dr1["RECORDSTATUS"].ToString();
                                                TestROMRecords.Createdby = dr1["CREATEDBY"].ToString();
                                                TestROMRecords.Createddate = dr1["CREATEDDATE"].ToString();
                                                TestROMRecords.Modifiedby = dr1["MODIFIEDBY"].ToString();
                                                TestROMRecords.Modifieddate = dr1["MODIFIEDDATE"].ToString();
                                                // Every mapped detail record in all branches starts
                                                // with isChecked set to false.
                                                TestROMRecords.isChecked = false;


                                                _Result.AssessmentTestTypeGridDetails[i].AssessmentTestTypeROMDetails.Add(TestROMRecords);

                                            }

                                        }
                                        #endregion

                                        #region SPECIAL
                                        else if (screenCode.ToString().Equals("ASTT002"))
                                        {
                                            // SPECIAL rows use Tables[0] for the tests and
                                            // Tables[1] for the result choices.
                                            _Result.AssessmentTestTypeGridDetails[i].AssessmentTestTypeSPECIALDetails = new List<TestSpecial>();
                                            foreach (DataRow dr1 in dsres1.Tables[0].Rows)
                                            {
                                                TestSpecial SpecialDetails = new TestSpecial();

                                                // Each special-test record carries its own list of
                                                // choices, built up in the inner loop below.
                                                SpecialDetails.lstTestSpecialPosNeg = new List<TestSpecial>();
                                                SpecialDetails.Clientcode = dr1["CLIENTCODE"].ToString();
                                                SpecialDetails.Testcode = dr1["TESTCODE"].ToString();
                                                SpecialDetails.Region = dr1["REGION"].ToString();
                                                SpecialDetails.Testname = dr1["TESTNAME"].ToString();
                                                SpecialDetails.Side = dr1["SIDE"].ToString();
                                                SpecialDetails.SideName = dr1["SIDENAME"].ToString();
                                                SpecialDetails.Result = dr1["RESULT"].ToString();
                                                SpecialDetails.ResultName = dr1["RESULTNAME"].ToString();
                                                SpecialDetails.Recordstatus = dr1["RECORDSTATUS"].ToString();
                                                SpecialDetails.Createdby = dr1["CREATEDBY"].ToString();
                                                SpecialDetails.Createddate = dr1["CREATEDDATE"].ToString();
                                                SpecialDetails.Modifiedby = dr1["MODIFIEDBY"].ToString();
                                                SpecialDetails.Modifieddate = dr1["MODIFIEDDATE"].ToString();
                                                SpecialDetails.isChecked = false;
                                                // The inner loop copies every row of Tables[1] into
                                                // each special-test record with no filtering. With 4
                                                // tests and 2 choices, 8 choice objects are made,
                                                // and every test gets the same two result/name
                                                // pairs.
                                                foreach (DataRow drPos in dsres1.Tables[1].Rows)
                                                {
                                                    TestSpecial PosNeg = new TestSpecial();
                                                    PosNeg.Result = drPos["RESULT"].ToString();
                                                    PosNeg.ResultName = drPos["RESULTNAME"].ToString();
                                                    SpecialDetails.lstTestSpecialPosNeg.Add(PosNeg);
                                                }
                                                _Result.AssessmentTestTypeGridDetails[i].AssessmentTestTypeSPECIALDetails.Add(SpecialDetails);

                                            }
                                        }
                                        #endregion

                                        #region MMT
                                        else if (screenCode.ToString().Equals("ASTT003"))
                                        {
                                            // MMT rows map straight from Tables[0], one TestMMT
                                            // per row, with no second table involved.
                                            _Result.AssessmentTestTypeGridDetails[i].AssessmentTestTypeMMTDetails = new List<TestMMT>();
                                            foreach (DataRow dr1 in dsres1.Tables[0].Rows)
                                            {
                                                TestMMT MMTRecords = new TestMMT();
                                                MMTRecords.Clientcode = dr1["CLIENTCODE"].ToString();
                                                MMTRecords.Testcode = dr1["TESTCODE"].ToString();
                                                MMTRecords.Joint = dr1["JOINT"].ToString();
                                                MMTRecords.Motion = dr1["MOTION"].ToString();
                                                MMTRecords.Muscle = dr1["MUSCLE"].ToString();
                                                MMTRecords.Side = dr1["SIDE"].ToString();
                                                MMTRecords.SideName = dr1["SIDENAME"].ToString();
                                                MMTRecords.Result = dr1["RESULT"].ToString();
                                                MMTRecords.ResultName = dr1["RESULTNAME"].ToString();
                                                MMTRecords.Recordstatus = dr1["RECORDSTATUS"].ToString();
                                                MMTRecords.Createdby = dr1["CREATEDBY"].ToString();
                                                MMTRecords.Createddate = dr1["CREATEDDATE"].ToString();
                                                MMTRecords.Modifiedby = dr1["MODIFIEDBY"].ToString();
                                                MMTRecords.Modifieddate = dr1["MODIFIEDDATE"].ToString();
                                                MMTRecords.isChecked = false;

                                                _Result.AssessmentTestTypeGridDetails[i].AssessmentTestTypeMMTDetails.Add(MMTRecords);
                                            }
                                        }
                                        #endregion

                                        #region GAIT
                                        else if (screenCode.ToString().Equals("ASTT004"))
                                        {
                                            // GAIT follows the same two-table pattern as SPECIAL:
                                            // one TestGait per row of Tables[0], each with its own
                                            // copy of the choices.
                                            _Result.AssessmentTestTypeGridDetails[i].AssessmentTestTypeGAITDetails = new List<TestGait>();
                                            foreach (DataRow dr1 in dsres1.Tables[0].Rows)
                                            {
                                                TestGait TestGaitRecords = new TestGait();
                                                TestGaitRecords.lstTestGaitCmbValues = new List<TestGait>();
                                                TestGaitRecords.Clientcode = dr1["CLIENTCODE"].ToString();
                                                TestGaitRecords.Testcode = dr1["TESTCODE"].ToString();

                                                TestGaitRecords.Plane = dr1["PLANE"].ToString();
                                                TestGaitRecords.Testname = dr1["TESTNAME"].ToString();
                                                TestGaitRecords.Side = dr1["SIDE"].ToString();
                                                TestGaitRecords.SideName = dr1["SIDENAME"].ToString();
                                                TestGaitRecords.Units = dr1["UNITS"].ToString();
                                                TestGaitRecords.UnitsName = dr1["UNITSNAME"].ToString();
                                                TestGaitRecords.Result = dr1["RESULT"].ToString();
                                                TestGaitRecords.ResultName = dr1["RESULTNAME"].ToString();
                                                TestGaitRecords.Recordstatus = dr1["RECORDSTATUS"].ToString();
                                                TestGaitRecords.Createdby = dr1["CREATEDBY"].ToString();
                                                TestGaitRecords.Createddate = dr1["CREATEDDATE"].ToString();
                                                TestGaitRecords.Modifiedby = dr1["MODIFIEDBY"].ToString();
                                                TestGaitRecords.Modifieddate = dr1["MODIFIEDDATE"].ToString();
                                                TestGaitRecords.isChecked = false;


                                                // Every row of Tables[1] is added, as a new TestGait
                                                // holding only Result and ResultName, to each gait
                                                // record's list of choices. No filter ties the
                                                // choices to a plane or test.
                                                foreach (DataRow drCmb in dsres1.Tables[1].Rows)
                                                {
                                                    TestGait TestGaitRecordsCmbValue = new TestGait();

                                                    TestGaitRecordsCmbValue.Result = drCmb["RESULT"].ToString();
                                                    TestGaitRecordsCmbValue.ResultName = drCmb["RESULTNAME"].ToString();

                                                    TestGaitRecords.lstTestGaitCmbValues.Add(TestGaitRecordsCmbValue);
                                                }

                                                _Result.AssessmentTestTypeGridDetails[i].AssessmentTestTypeGAITDetails.Add(TestGaitRecords);
                                            }
                                        }
                                        #endregion

                                        #region POSTURE
                                        else if (screenCode.ToString().Equals("ASTT005"))
                                        {
                                            // POSTURE has the same structure as GAIT, with a view
                                            // and a region in place of a plane and a test name.
                                            _Result.AssessmentTestTypeGridDetails[i].AssessmentTestTypePOSTUREDetails = new List<TestPosture>();
                                            foreach (DataRow dr1 in dsres1.Tables[0].Rows)
                                            {
                                                TestPosture TestPostureRecords = new TestPosture();
                                                TestPostureRecords.lstTestPostureCmbValues = new List<TestPosture>();
                                                TestPostureRecords.Clientcode = dr1["CLIENTCODE"].ToString();
                                                TestPostureRecords.Testcode = dr1["TESTCODE"].ToString();

                                                TestPostureRecords.View = dr1["VIEW"].ToString();
                                                TestPostureRecords.Region = dr1["REGION"].ToString();
                                                TestPostureRecords.Side = dr1["SIDE"].ToString();
                                                TestPostureRecords.SideName = dr1["SIDENAME"].ToString();
                                                TestPostureRecords.Units = dr1["UNITS"].ToString();
                                                TestPostureRecords.UnitsName = dr1["UNITSNAME"].ToString();
                                                TestPostureRecords.Result = dr1["RESULT"].ToString();
                                                TestPostureRecords.ResultName = dr1["RESULTNAME"].ToString();
                                                TestPostureRecords.Recordstatus = dr1["RECORDSTATUS"].ToString();
                                                TestPostureRecords.Createdby = dr1["CREATEDBY"].ToString();
                                                TestPostureRecords.Createddate = dr1["CREATEDDATE"].ToString();
                                                TestPostureRecords.Modifiedby = dr1["MODIFIEDBY"].ToString();
                                                TestPostureRecords.Modifieddate = dr1["MODIFIEDDATE"].ToString();
                                                TestPostureRecords.isChecked = false;

                                                // As with gait, every row of Tables[1] is copied
                                                // into each posture record's own list of choices.
                                                foreach (DataRow drCmb in dsres1.Tables[1].Rows)
                                                {
                                                    TestPosture TestPostureRecordsCmbValue = new TestPosture();

                                                    TestPostureRecordsCmbValue.Result = drCmb["RESULT"].ToString();
                                                    TestPostureRecordsCmbValue.ResultName = drCmb["RESULTNAME"].ToString();

                                                    TestPostureRecords.lstTestPostureCmbValues.Add(TestPostureRecordsCmbValue);
                                                }
                                                _Result.AssessmentTestTypeGridDetails[i].AssessmentTestTypePOSTUREDetails.Add(TestPostureRecords);
                                            }
                                        }
                                        #endregion

                                        #region SC

                                        else if (screenCode.ToString().Equals("ASTT006"))
                                        {
                                            // SC rows map from Tables[0]. This is the only branch
                                            // that changes version.
                                            _Result.AssessmentTestTypeGridDetails[i].AssessmentTestTypeSCDetails = new List<TestSC>();
                                            foreach (DataRow dr1 in dsres1.Tables[0].Rows)
                                            {
                                                TestSC SCRecords = new TestSC();
                                                SCRecords.Clientcode = dr1["CLIENTCODE"].ToString();
                                                SCRecords.Testcode = dr1["TESTCODE"].ToString();
                                                SCRecords.Component = dr1["COMPONENT"].ToString();
                                                SCRecords.Testname = dr1["TESTNAME"].ToString();
                                                SCRecords.Side = dr1["SIDE"].ToString();
                                                SCRecords.SideName = dr1["SIDENAME"].ToString();
                                                SCRecords.Nooftrials = dr1["NOOFTRIALS"].ToString();
                                                SCRecords.Units = dr1["UNITS"].ToString();
                                                SCRecords.UnitsName = dr1["UNITSNAME"].ToString();
                                                SCRecords.Scoreevaluation = dr1["SCOREEVALUATION"].ToString();
                                                SCRecords.ScoreevaluationName = dr1["SCOREEVALUATIONNAME"].ToString();
                                                SCRecords.Recordstatus = dr1["RECORDSTATUS"].ToString();
                                                SCRecords.Createdby = dr1["CREATEDBY"].ToString();
                                                SCRecords.Createddate = dr1["CREATEDDATE"].ToString();
                                                SCRecords.Modifiedby = dr1["MODIFIEDBY"].ToString();
                                                SCRecords.Modifieddate = dr1["MODIFIEDDATE"].ToString();
                                                SCRecords.isChecked = false;

                                                _Result.AssessmentTestTypeGridDetails[i].AssessmentTestTypeSCDetails.Add(SCRecords);
                                                // noofTrails gathers each SC row's trial count
                                                // across all SC rows seen in this call.
                                                noofTrails.Add(SCRecords.Nooftrials);
                                            }

                                            // version becomes the largest trial count in this
                                            // entry's SC list. Values are ordered by length first
                                            // and then as text, which matches numeric order for
                                            // plain non-negative integers without leading zeros.
                                            // For example, "2", "10" and "3" sort to "2", "3",
                                            // "10", so the result is "10". With no SC rows,
                                            // LastOrDefault gives null, and null is what later
                                            // template calls receive.
                                            version = _Result.AssessmentTestTypeGridDetails[i].AssessmentTestTypeSCDetails.Select(x => x.Nooftrials).OrderBy(s => s.Length).ThenBy(s => s).LastOrDefault();
                                        }
                                        #endregion

                                        #region Coaching
                                        else if (screenCode.ToString().Equals("ASTT007"))
                                        {
                                            // Coaching groups descriptions by KPI. Each row of
                                            // Tables[0] is one KPI, and its descriptions come from
                                            // Tables[1].
                                            _Result.AssessmentTestTypeGridDetails[i].AssessmentTestTypeCOACHINGDetails = new List<TestCoachingDes>();
                                            foreach (DataRow dr1 in dsres1.Tables[0].Rows)
                                            {
                                                TestCoachingDes CoachingDetails = new TestCoachingDes();
                                                CoachingDetails.lstTestCoachingDESCRIPTION = new List<TestCoachingDes>();
                                                CoachingDetails.Clientcode = dr1["CLIENTCODE"].ToString();
                                                CoachingDetails.Kpi = dr1["KPI"].ToString();
                                                CoachingDetails.Createdby = dr1["CREATEDBY"].ToString();
                                                CoachingDetails.Modifiedby = dr1["MODIFIEDBY"].ToString();
                                                CoachingDetails.isChecked = false;

                                                // The inner loop scans all of Tables[1] for each
                                                // KPI, so the work is the product of the two row
                                                // counts. A KPI with no matching description rows
                                                // gets an empty list.
                                                foreach (DataRow dr2 in dsres1.Tables[1].Rows)
                                                {
                                                    // The match is an exact string comparison of the KPI
                                                    // columns. Differences in case or spacing keep a
                                                    // description out of the group.
                                                    if (dr2["KPI"].ToString() == CoachingDetails.Kpi)
                                                    {
                                                        TestCoachingDes TestRecords = new TestCoachingDes();
                                                        TestRecords.Testcode = dr2["TESTCODE"].ToString();
                                                        TestRecords.Description = dr2["DESCRIPTION"].ToString();
                                                        TestRecords.Kpi = dr2["KPI"].ToString();
                                                        CoachingDetails.lstTestCoachingDESCRIPTION.Add(TestRecords);

                                                    }
                                                }
                                                _Result.AssessmentTestTypeGridDetails[i].AssessmentTestTypeCOACHINGDetails.Add(CoachingDetails);
                                            }
                                        }
                                        #endregion
                                        // Status and Message are set again after every
                                        // screen-coded row. A failure in a later row overwrites
                                        // them in the catch handler.
                                        _Result.Status = true;
                                        _Result.Message = "Success";
                                        AssessmentTemplete cre = new AssessmentTemplete();
                                        // Templetecreate receives this row's screen code, the
                                        // response's lstTestSC and the current version. Its result
                                        // is kept only as the Templete text stored on the entry at
                                        // index i.
                                        cre.Templete = Templetecreate(screenCode, _Result.lstTestSC, version);
                                        _Result.AssessmentTestTypeGridDetails[i].Templete = cre.Templete;
                                    }
                                }
                            }
                            // i is advanced for every test row, including rows skipped for having
                            // no screen code, so it stays equal to the index of the entry added at
                            // the top of the next iteration. Moving this line inside the
                            // screen-code block would send later detail lists to the wrong
                            // entries.
                            i = i + 1;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception, such as a failed connection, a missing column, a missing result
                // table or a bad VERSION value, lands here. Status is set to false and Message
                // takes the exception text. The entries already built stay in the list and are
                // returned with it.
                _Result.Status = false;
                _Result.Message = e.Message.ToString();
            }
            // Success and failure both pass through this single return, which hands the whole
            // response object, partial or complete, to CommonUtils.WriteJson.
            return CommonUtils.WriteJson(_Result);
        }
    }
}
