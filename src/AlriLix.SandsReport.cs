/*
 * Builds one assessment report for a single player, client, module, assessment and date, and
 * returns it as JSON. A first stored procedure returns the header row, the list of tests and a
 * check value. For each test row that has a screen code, a second stored procedure is run. From it
 * the method copies medical history (first screen-coded row only) and the test readings into a
 * grid entry whose shape depends on the screen code. The code also attaches a view template per
 * entry. Any exception stops the build, and whatever was gathered is still serialized, with Status
 * false and the exception text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Web;
using ALRILIX.DataContract;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Runtime.Serialization.Json;
using System.Web.UI.WebControls;
using System.Net.Mail;
using System.Transactions;

namespace ALRILIX
{
    public partial class AlriLix : IAlriLix
    {
        /// <summary>
        /// Serializes the assessment report for the given keys through CommonUtils.WriteJson.
        /// ASSESSMENTTESTCODE and ASSESSMENTTESTTYPECODE are not read. The test list and screen
        /// codes come from the database instead. ACCESSMENTDATE and VERSION are passed as strings
        /// into Date and Int parameters, so they must convert when the commands execute. A failed
        /// conversion throws inside the try, and the report comes back with Status false.
        /// </summary>
        public Stream SANDSREPORTGENERATE(string CLIENTCODDE, string MODULECODE, string PLAYERCODE, string ACCESSMENTCODE, string ACCESSMENTDATE, string ASSESSMENTTESTCODE, string ASSESSMENTTESTTYPECODE, string CREATEDBY, string VERSION)
        {
            // Every list the report exposes is created up front. Sections with no rows therefore
            // serialize as empty lists instead of null, including when the catch block returns
            // early.
            AssessmentEntry_DC objtms = new AssessmentEntry_DC();
            objtms.AssessmentTestTypeGridDetails = new List<AssessmentTestTypeGridDetails>();
            objtms.lstKeyFindings = new List<AssessmentKeyFindings>();
            objtms.lstActionPlan = new List<AssessmentActionPlan>();
            objtms.lstMedicalRecords = new List<AssessmentMedicalRecords>();
            objtms.lstIllnessReport = new List<AssessmentMedicalRecords>();
            objtms.lstPastIllnessReport = new List<AssessmentMedicalRecords>();
            objtms.lstCurrentInjuriesReport = new List<AssessmentMedicalRecords>();
            objtms.lstPastInjuriesReport = new List<AssessmentMedicalRecords>();
            objtms.lstCurrentMedicationReport = new List<AssessmentMedicalRecords>();
            objtms.lstMedicalCondition = new List<AssessmentMedicalRecords>();
            objtms.lstPastSurgery = new List<AssessmentMedicalRecords>();
            objtms.lstOtherMedicalHistory = new List<AssessmentMedicalRecords>();
            // Holds the largest trial count seen for a strength-and-conditioning screen. It starts
            // at "1" and is only replaced inside the ASTT006 branch. A later screen-coded row of
            // another type therefore still passes on the last value set, or "1" if none.
            string maxnoftrials = string.Empty;
            maxnoftrials = "1";
            // Position of the current test row in AssessmentTestTypeGridDetails. Each row of table
            // 1 is added to that list before this index is used, and the index is bumped for every
            // row, with or without a screen code. So it always points at the entry just added.
            int rowindex = 0;
            // Counts test rows whose second fetch returned a DataSet. The medical history sections
            // are filled only when it equals 1, so they come from the first screen-coded test
            // alone and are not duplicated per test.
            int count = 0;

            try
            {
                // The using block disposes the connection even if Fill throws. The explicit Close
                // below only releases it earlier, before the nested per-test queries open their
                // own connections.
                using (SqlConnection con = new SqlConnection(Connectionstring))
                {
                    // The adapter keeps a reference to this command, so parameters added after the
                    // adapter is built are still sent when Fill runs. The later CommandType change
                    // is in place before Fill as well.
                    SqlCommand cmd = new SqlCommand("SELNORIX_ASSESSMENTENTRYBASEDTEST_FETCH", con);
                    SqlDataAdapter sda = new SqlDataAdapter(cmd);
                    con.Open();
                    cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = CLIENTCODDE;
                    cmd.Parameters.Add("@MODULECODE", SqlDbType.NVarChar).Value = MODULECODE;
                    cmd.Parameters.Add("@ASSESSMENTCODE", SqlDbType.NVarChar).Value = ACCESSMENTCODE;
                    cmd.Parameters.Add("@PLAYER", SqlDbType.NVarChar).Value = PLAYERCODE;
                    // The date arrives as a string. The provider converts it to a SQL date when
                    // the command executes, so a string that cannot be read as a date raises an
                    // exception here, which the outer catch reports.
                    cmd.Parameters.Add("@ASSESSMENTDATE", SqlDbType.Date).Value = ACCESSMENTDATE;
                    cmd.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = CREATEDBY;
                    cmd.CommandType = CommandType.StoredProcedure;
                    DataSet ds = new DataSet();
                    // Fill loads every result set the procedure returns into ds as Tables[0],
                    // Tables[1], and so on. Below, table 0 supplies the header fields (player,
                    // assessment name, code and date), table 1 the test rows, and table 2 a single
                    // VALUE.
                    sda.Fill(ds);
                    con.Close();
                    if (ds != null)
                    {
                        // One grid entry per row of table 1. When this table is empty, no second
                        // query runs, nothing sets Status or Message, and the header fields are
                        // left unread.
                        foreach (DataRow dataRow in ds.Tables[1].Rows)
                        {
                            AssessmentTestTypeGridDetails objASTD = new AssessmentTestTypeGridDetails();
                            objASTD.Clientcode = dataRow["CLIENTCODE"].ToString();
                            objASTD.Test = dataRow["TESTCODE"].ToString();
                            objASTD.TestName = dataRow["TESTNAME"].ToString();
                            objASTD.Version = dataRow["VERSION"].ToString();
                            objtms.Version = objASTD.Version;
                            objtms.AssessmentTestTypeGridDetails.Add(objASTD);
                            // Row 0 of table 2 is indexed on every pass. The table must therefore
                            // have a row whenever table 1 has any; otherwise an
                            // IndexOutOfRangeException ends the whole report through the catch.
                            string extestvalue = ds.Tables[2].Rows[0]["VALUE"].ToString();
                            string assessmentTestTypeCode = string.Empty;
                            // A test row with an empty or null SCREENCODE gets only its basic
                            // fields (client, test code, name, version) and no readings or
                            // template. DBNull.ToString() returns an empty string, so a database
                            // null is skipped the same way.
                            if (!string.IsNullOrEmpty(dataRow["SCREENCODE"].ToString()))
                            {
                                assessmentTestTypeCode = dataRow["SCREENCODE"].ToString();

                                string assessmentTestCode = dataRow["TESTCODE"].ToString();
                                // A fresh connection is opened for each screen-coded test. Its
                                // result sets are specific to that test's screen code and test
                                // code.
                                using (SqlConnection con1 = new SqlConnection(Connectionstring))
                                {
                                    SqlCommand cmd1 = new SqlCommand("SELNORIX_ASSESSMENTENTRYFORM_REPORTS", con1);
                                    SqlDataAdapter sda1 = new SqlDataAdapter(cmd1);
                                    con1.Open();
                                    // The same client, assessment, module, date, player and
                                    // creator keys as the first query are passed on. Two fixed
                                    // "YES" flags are added, and the screen and test codes come
                                    // from this row.
                                    cmd1.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = CLIENTCODDE;
                                    cmd1.Parameters.Add("@SCREENTESTCODE", SqlDbType.NVarChar).Value = assessmentTestTypeCode;
                                    cmd1.Parameters.Add("@SAVEDDATA", SqlDbType.NVarChar).Value = "YES";
                                    cmd1.Parameters.Add("@ASSESSMENTCODE", SqlDbType.NVarChar).Value = ACCESSMENTCODE;
                                    cmd1.Parameters.Add("@MODULECODE", SqlDbType.NVarChar).Value = MODULECODE;
                                    cmd1.Parameters.Add("@ASSESSMENTTESTCODE", SqlDbType.NVarChar).Value = assessmentTestCode;
                                    cmd1.Parameters.Add("@ASSESSMENTDATE", SqlDbType.Date).Value = ACCESSMENTDATE;
                                    cmd1.Parameters.Add("@PLAYER", SqlDbType.NVarChar).Value = PLAYERCODE;
                                    // VERSION is a caller-supplied string bound to an Int
                                    // parameter. A non-numeric value fails when Fill executes and
                                    // is reported through the catch.
                                    cmd1.Parameters.Add("@VERSION", SqlDbType.Int).Value = VERSION;
                                    cmd1.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = CREATEDBY;
                                    cmd1.Parameters.Add("@CURRPLAYER", SqlDbType.NVarChar).Value = "YES";
                                    cmd1.CommandType = CommandType.StoredProcedure;
                                    DataSet ds1 = new DataSet();
                                    sda1.Fill(ds1);
                                    con1.Close();
                                    if (ds1 != null)
                                    {
                                        // Only the first screen-coded test reaches the block
                                        // below. Tables 1, 2 and 4 to 11 of its result are taken
                                        // as the report-wide key findings, action plan and medical
                                        // history. Tables 0 and 1 are still read later for every
                                        // test.
                                        count++;
                                        if (count == 1)
                                        {
                                            // Key findings: each row of table 1 adds an assessment
                                            // name, finding and comment to the report-level list.
                                            foreach (DataRow dr in ds1.Tables[1].Rows)
                                            {
                                                AssessmentKeyFindings objKeyFindings = new AssessmentKeyFindings();
                                                objKeyFindings.KeyAssessmentName = dr["ASSESSMENTNAME"].ToString();
                                                objKeyFindings.KeyFindings = dr["FINDINGS"].ToString();
                                                objKeyFindings.KeyComments = dr["COMMENTS"].ToString();
                                                objtms.lstKeyFindings.Add(objKeyFindings);
                                            }

                                            // Action plan: one diagnosis and treatment entry per
                                            // row of table 2.
                                            foreach (DataRow dr in ds1.Tables[2].Rows)
                                            {
                                                AssessmentActionPlan objActionPlan = new AssessmentActionPlan();
                                                objActionPlan.Diagnosis = dr["DIAGNOSIS"].ToString();
                                                objActionPlan.TreatmentsAdviced = dr["TREATMENTSADVICED"].ToString();
                                                objtms.lstActionPlan.Add(objActionPlan);
                                            }
                                            // Current illnesses from table 4. Each date is either
                                            // the literal "NIL", kept as is, or a value
                                            // Convert.ToDateTime can parse under the server
                                            // culture. Anything else, including an empty string,
                                            // throws and aborts the report.
                                            foreach (DataRow dr in ds1.Tables[4].Rows)
                                            {
                                                AssessmentMedicalRecords objIllnessReport = new AssessmentMedicalRecords();
                                                objIllnessReport.CURRENTILLNESS = dr["CURRENTILLNESS"].ToString();
                                                if (dr["ILLNESSDATE"].ToString() == "NIL")
                                                {
                                                    objIllnessReport.ILLNESSDATE = "NIL";
                                                }
                                                else
                                                {
                                                    // The "/" in "dd/MM/yyyy" is the culture's date
                                                    // separator, so the output depends on the server
                                                    // culture. For example, 5 March 2024 prints as
                                                    // "05/03/2024" where the separator is "/", and as
                                                    // "05.03.2024" where it is ".".
                                                    objIllnessReport.ILLNESSDATE = Convert.ToDateTime(dr["ILLNESSDATE"].ToString()).ToString("dd/MM/yyyy");
                                                }
                                                objtms.lstIllnessReport.Add(objIllnessReport);
                                            }
                                            // Past illnesses from table 5. The rule is the same:
                                            // "NIL" passes through, and any other value is parsed
                                            // and reformatted as day, month, year.
                                            foreach (DataRow dr in ds1.Tables[5].Rows)
                                            {
                                                AssessmentMedicalRecords objPastIllnessReport = new AssessmentMedicalRecords();
                                                objPastIllnessReport.PASTILLNESS = dr["PASTILLNESS"].ToString();
                                                if (dr["ILLNESSDATE"].ToString() == "NIL")
                                                {
                                                    objPastIllnessReport.ILLNESSDATE = "NIL";
                                                }
                                                else
                                                {
                                                    objPastIllnessReport.ILLNESSDATE = Convert.ToDateTime(dr["ILLNESSDATE"].ToString()).ToString("dd/MM/yyyy");
                                                }
                                                objtms.lstPastIllnessReport.Add(objPastIllnessReport);
                                            }
                                            // Current injuries from table 6 reuse the illness
                                            // fields. The injury text goes into CURRENTILLNESS and
                                            // INJURIESDATE into ILLNESSDATE, so readers of
                                            // lstCurrentInjuriesReport must look at those
                                            // properties.
                                            foreach (DataRow dr in ds1.Tables[6].Rows)
                                            {
                                                AssessmentMedicalRecords objCurrentInjuriesReport = new AssessmentMedicalRecords();
                                                objCurrentInjuriesReport.CURRENTILLNESS = dr["CURRENTINJURIES"].ToString();
                                                if (dr["INJURIESDATE"].ToString() == "NIL")
                                                {
                                                    objCurrentInjuriesReport.ILLNESSDATE = "NIL";
                                                }
                                                else
                                                {
                                                    objCurrentInjuriesReport.ILLNESSDATE = Convert.ToDateTime(dr["INJURIESDATE"].ToString()).ToString("dd/MM/yyyy");
                                                }
                                                objtms.lstCurrentInjuriesReport.Add(objCurrentInjuriesReport);
                                            }
                                            // Past injuries from table 7. The injury text has its
                                            // own PASTINJURIES field, but the date still goes into
                                            // ILLNESSDATE.
                                            foreach (DataRow dr in ds1.Tables[7].Rows)
                                            {
                                                AssessmentMedicalRecords objPastInjuriesReport = new AssessmentMedicalRecords();
                                                objPastInjuriesReport.PASTINJURIES = dr["PASTINJURIES"].ToString();
                                                if (dr["INJURIESDATE"].ToString() == "NIL")
                                                {
                                                    objPastInjuriesReport.ILLNESSDATE = "NIL";
                                                }
                                                else
                                                {
                                                    objPastInjuriesReport.ILLNESSDATE = Convert.ToDateTime(dr["INJURIESDATE"].ToString()).ToString("dd/MM/yyyy");
                                                }
                                                objtms.lstPastInjuriesReport.Add(objPastInjuriesReport);
                                            }
                                            // Current medications from table 8, with the same
                                            // "NIL" or parse-and-format handling applied to
                                            // MEDICATIONDATE.
                                            foreach (DataRow dr in ds1.Tables[8].Rows)
                                            {
                                                AssessmentMedicalRecords objCurrentMedicationReport = new AssessmentMedicalRecords();
                                                objCurrentMedicationReport.CURRENTMEDICATIONS = dr["MEDICATION"].ToString();
                                                if (dr["MEDICATIONDATE"].ToString() == "NIL")
                                                {
                                                    objCurrentMedicationReport.MEDICATIONDATE = "NIL";
                                                }
                                                else
                                                {
                                                    objCurrentMedicationReport.MEDICATIONDATE = Convert.ToDateTime(dr["MEDICATIONDATE"].ToString()).ToString("dd/MM/yyyy");
                                                }
                                                objtms.lstCurrentMedicationReport.Add(objCurrentMedicationReport);
                                            }
                                            // Medical conditions from table 9. Each has a name and
                                            // a date that is either "NIL" or reformatted.
                                            foreach (DataRow dr in ds1.Tables[9].Rows)
                                            {
                                                AssessmentMedicalRecords objMedicalCondition = new AssessmentMedicalRecords();
                                                objMedicalCondition.MEDICALCONDITIONNAME = dr["MEDICALCONDITIONNAME"].ToString();
                                                if (dr["MEDICALCONDITIONDATE"].ToString() == "NIL")
                                                {
                                                    objMedicalCondition.MEDICALCONDITIONDATE = "NIL";
                                                }
                                                else
                                                {
                                                    objMedicalCondition.MEDICALCONDITIONDATE = Convert.ToDateTime(dr["MEDICALCONDITIONDATE"].ToString()).ToString("dd/MM/yyyy");
                                                }
                                                objtms.lstMedicalCondition.Add(objMedicalCondition);
                                            }
                                            // Past surgeries from table 10. The source column is
                                            // SURGERYDATE and the target property is
                                            // SURGERIESDATE, with the same "NIL" rule.
                                            foreach (DataRow dr in ds1.Tables[10].Rows)
                                            {
                                                AssessmentMedicalRecords objPastSurgery = new AssessmentMedicalRecords();
                                                objPastSurgery.PASTSURGERIES = dr["PASTSURGERIES"].ToString();
                                                if (dr["SURGERYDATE"].ToString() == "NIL")
                                                {
                                                    objPastSurgery.SURGERIESDATE = "NIL";
                                                }
                                                else
                                                {
                                                    objPastSurgery.SURGERIESDATE = Convert.ToDateTime(dr["SURGERYDATE"].ToString()).ToString("dd/MM/yyyy");
                                                }
                                                objtms.lstPastSurgery.Add(objPastSurgery);
                                            }
                                            // Allergies and orthotics from table 11 are copied as
                                            // text, with no date handling.
                                            foreach (DataRow dr in ds1.Tables[11].Rows)
                                            {
                                                AssessmentMedicalRecords objOtherMedicalHistory = new AssessmentMedicalRecords();
                                                objOtherMedicalHistory.KNOWNALLERGIES = dr["KNOWNALLERGIES"].ToString();
                                                objOtherMedicalHistory.ORTHOTICS = dr["ORTHOTICS"].ToString();
                                                objtms.lstOtherMedicalHistory.Add(objOtherMedicalHistory);
                                            }
                                        }
                                       
                                        // The screen code picks which detail list of the current
                                        // grid entry is filled from table 0. A code outside
                                        // ASTT001 to ASTT007 fills no detail list, but the entry
                                        // still gets Status, the header fields and a template
                                        // below.
                                        if(assessmentTestTypeCode.ToString().Equals("ASTT001"))
                                        {
                                            // ASTT001: range-of-motion readings. One TestROM per
                                            // row of table 0 goes into the grid entry at rowindex,
                                            // the entry added for this test row.
                                            objtms.AssessmentTestTypeGridDetails[rowindex].AssessmentTestTypeROMDetails = new List<TestROM>();
                                            foreach (DataRow dr in ds1.Tables[0].Rows)
                                            {
                                                TestROM objTC = new TestROM();
                                                objTC.Clientcode = dr["CLIENTCODE"].ToString();
                                                objTC.Testcode = dr["TESTCODE"].ToString();
                                                objTC.Joint = dr["JOINT"].ToString();
                                                objTC.Movement = dr["MOVEMENT"].ToString();
                                                objTC.Side = dr["SIDE"].ToString();
                                                objTC.SideName = dr["SIDENAME"].ToString();
                                                objTC.Minimumrange = dr["MINIMUMRANGE"].ToString();
                                                objTC.Maximumrange = dr["MAXIMUMRANGE"].ToString();
                                                // The range string is built as minimum, a '-'
                                                // character, then maximum, and used for the colour
                                                // lookup. A row with MINIMUMRANGE 0 and MAXIMUMRANGE
                                                // 180 gives "0-180". Empty bounds give "-".
                                                objTC.Ranges = dr["MINIMUMRANGE"].ToString() + '-' + dr["MAXIMUMRANGE"].ToString();
                                                objTC.Unit = dr["UNIT"].ToString();
                                                objTC.UnitName = dr["UNIT"].ToString();
                                                objTC.Left = dr["LEFT"].ToString();
                                                // An empty left reading is shown as "0" and gets no
                                                // colour. Only a non-empty reading is passed to
                                                // ConvertRangeBasedColorontest with the test code
                                                // and range string.
                                                if (objTC.Left == "")
                                                {
                                                    objTC.Left = "0";
                                                }
                                                else
                                                {
                                                    objTC.bgColor = ConvertRangeBasedColorontest(objTC.Testcode, objTC.Left, objTC.Ranges);
                                                }
                                                // The right reading follows the same rule as the
                                                // left. Empty becomes "0" with no colour; otherwise
                                                // its colour goes into bgColorR.
                                                objTC.Right = dr["RIGHT"].ToString();
                                                if (objTC.Right == "")
                                                {
                                                    objTC.Right = "0";
                                                }
                                                else
                                                {
                                                    objTC.bgColorR = ConvertRangeBasedColorontest(objTC.Testcode, objTC.Right, objTC.Ranges);
                                                }
                                                // The central reading and the text fields are copied
                                                // as they are, with no empty-value default or colour
                                                // lookup.
                                                objTC.Center = dr["CENTRAL"].ToString();
                                                objTC.Inference = dr["INFERENCE"].ToString();
                                                objTC.Remarks = dr["REMARKS"].ToString();
                                                objTC.Recordstatus = dr["RECORDSTATUS"].ToString();
                                                objTC.Createdby = dr["CREATEDBY"].ToString();
                                                objTC.Createddate = dr["CREATEDDATE"].ToString();
                                                objTC.Modifiedby = dr["MODIFIEDBY"].ToString();
                                                objTC.Modifieddate = dr["MODIFIEDDATE"].ToString();
                                                objTC.isChecked = false;
                                                objtms.AssessmentTestTypeGridDetails[rowindex].AssessmentTestTypeROMDetails.Add(objTC);
                                            }
                                        }
                                        else if (assessmentTestTypeCode.ToString().Equals("ASTT002"))
                                        {
                                            // ASTT002: special tests. Each row of table 0 becomes
                                            // a TestSpecial with region, test name, side, result
                                            // and left, right and central results.
                                            objtms.AssessmentTestTypeGridDetails[rowindex].AssessmentTestTypeSPECIALDetails = new List<TestSpecial>();
                                            foreach (DataRow dr in ds1.Tables[0].Rows)
                                            {
                                                TestSpecial objspecial = new TestSpecial();
                                                objspecial.lstTestSpecialPosNeg = new List<TestSpecial>();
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
                                                objspecial.Inference = dr["INFERENCE"].ToString();
                                                objspecial.ResultLeft = dr["LEFT"].ToString();
                                                objspecial.ResultRight = dr["RIGHT"].ToString();
                                                objspecial.ResultCenter = dr["CENTRAL"].ToString();
                                                objspecial.Remarks = dr["REMARKS"].ToString();
                                                objspecial.isChecked = false;

                                                // The option list for each entry is built from every
                                                // row of table 0, not just the current one. With n
                                                // rows, each entry carries n result and result-name
                                                // pairs, n squared in total, in table order and with
                                                // no duplicates removed.
                                                foreach (DataRow dt in ds1.Tables[0].Rows)
                                                {
                                                    TestSpecial objtstspecial = new TestSpecial();
                                                    objtstspecial.Result = dt["RESULT"].ToString();
                                                    objtstspecial.ResultName = dt["RESULTNAME"].ToString();
                                                    objspecial.lstTestSpecialPosNeg.Add(objtstspecial);
                                                }
                                                objtms.AssessmentTestTypeGridDetails[rowindex].AssessmentTestTypeSPECIALDetails.Add(objspecial);
                                            }
                                        }
                                        else if (assessmentTestTypeCode.ToString().Equals("ASTT003"))
                                        {
                                            // ASTT003: manual muscle testing. Each row of table 0
                                            // gives joint, motion, muscle, side and left, right
                                            // and central results.
                                            objtms.AssessmentTestTypeGridDetails[rowindex].AssessmentTestTypeMMTDetails = new List<TestMMT>();
                                            foreach (DataRow dr in ds1.Tables[0].Rows)
                                            {
                                                TestMMT objMMT = new TestMMT();
                                                objMMT.lstTestMMTType = new List<TestMMT>();
                                                objMMT.Clientcode = dr["CLIENTCODE"].ToString();
                                                objMMT.Testcode = dr["TESTCODE"].ToString();
                                                objMMT.Joint = dr["JOINT"].ToString();
                                                objMMT.Motion = dr["MOTION"].ToString();
                                                objMMT.Muscle = dr["MUSCLE"].ToString();
                                                objMMT.Side = dr["SIDE"].ToString();
                                                objMMT.SideName = dr["SIDENAME"].ToString();
                                                objMMT.Result = dr["RESULT"].ToString();
                                                objMMT.ResultName = dr["RESULTNAME"].ToString();
                                                objMMT.Recordstatus = dr["RECORDSTATUS"].ToString();
                                                objMMT.Createdby = dr["CREATEDBY"].ToString();
                                                objMMT.Createddate = dr["CREATEDDATE"].ToString();
                                                objMMT.Modifiedby = dr["MODIFIEDBY"].ToString();
                                                objMMT.Modifieddate = dr["MODIFIEDDATE"].ToString();
                                                objMMT.Inference = dr["INFERENCE"].ToString();
                                                objMMT.ResultLeft = dr["LEFT"].ToString();
                                                objMMT.ResultRight = dr["RIGHT"].ToString();
                                                objMMT.ResultCenter = dr["CENTRAL"].ToString();
                                                objMMT.Remarks = dr["REMARKS"].ToString();
                                                objMMT.Inference = dr["INFERENCE"].ToString();
                                                objMMT.isChecked = false;
                                                // As with special tests, every row's result and
                                                // result name is copied into each entry's
                                                // lstTestMMTType, so the list length equals the row
                                                // count of table 0.
                                                foreach (DataRow dt in ds1.Tables[0].Rows)
                                                {
                                                    TestMMT objtstMMT = new TestMMT();
                                                    objtstMMT.Result = dt["RESULT"].ToString();
                                                    objtstMMT.ResultName = dt["RESULTNAME"].ToString();
                                                    objMMT.lstTestMMTType.Add(objtstMMT);
                                                }
                                                objtms.AssessmentTestTypeGridDetails[rowindex].AssessmentTestTypeMMTDetails.Add(objMMT);
                                            }
                                        }
                                        else if (assessmentTestTypeCode.ToString().Equals("ASTT004"))
                                        {
                                            // ASTT004: gait. Each row of table 0 gives plane, test
                                            // name, side, units, result, side readings and a VALUE
                                            // column.
                                            objtms.AssessmentTestTypeGridDetails[rowindex].AssessmentTestTypeGAITDetails = new List<TestGait>();
                                            foreach (DataRow dr in ds1.Tables[0].Rows)
                                            {
                                                TestGait objgait = new TestGait();
                                                objgait.lstTestGaitCmbValues = new List<TestGait>();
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
                                                objgait.Inference = dr["INFERENCE"].ToString();
                                                objgait.ResultLeft = dr["LEFT"].ToString();
                                                objgait.ResultRight = dr["RIGHT"].ToString();
                                                objgait.ResultCenter = dr["CENTRAL"].ToString();
                                                objgait.Remarks = dr["REMARKS"].ToString();
                                                objgait.Values = dr["VALUE"].ToString();
                                                // Each gait entry's combo list holds the result
                                                // pairs of all rows in table 0, the current row
                                                // included.
                                                foreach (DataRow dt in ds1.Tables[0].Rows)
                                                {
                                                    TestGait objtstgait = new TestGait();
                                                    objtstgait.Result = dt["RESULT"].ToString();
                                                    objtstgait.ResultName = dt["RESULTNAME"].ToString();
                                                    objgait.lstTestGaitCmbValues.Add(objtstgait);
                                                }
                                                objtms.AssessmentTestTypeGridDetails[rowindex].AssessmentTestTypeGAITDetails.Add(objgait);
                                            }
                                        }
                                        else if (assessmentTestTypeCode.ToString().Equals("ASTT005"))
                                        {
                                            // ASTT005: posture. Each row of table 0 gives view,
                                            // region, side, units, result, side readings and a
                                            // VALUE column.
                                            objtms.AssessmentTestTypeGridDetails[rowindex].AssessmentTestTypePOSTUREDetails = new List<TestPosture>();
                                            foreach (DataRow dr in ds1.Tables[0].Rows)
                                            {
                                                TestPosture objposture = new TestPosture();
                                                objposture.lstTestPostureCmbValues = new List<TestPosture>();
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
                                                objposture.Inference = dr["INFERENCE"].ToString();
                                                objposture.ResultLeft = dr["LEFT"].ToString();
                                                objposture.ResultRight = dr["RIGHT"].ToString();
                                                objposture.ResultCenter = dr["CENTRAL"].ToString();
                                                objposture.Remarks = dr["REMARKS"].ToString();
                                                objposture.Values = dr["VALUE"].ToString();
                                                objposture.isChecked = false;
                                                // Each posture entry's combo list is filled the same
                                                // way, one result pair per row of table 0.
                                                foreach (DataRow dt in ds1.Tables[0].Rows)
                                                {
                                                    TestPosture objtstposture = new TestPosture();
                                                    objtstposture.Result = dt["RESULT"].ToString();
                                                    objtstposture.ResultName = dt["RESULTNAME"].ToString();
                                                    objposture.lstTestPostureCmbValues.Add(objtstposture);
                                                }
                                                objtms.AssessmentTestTypeGridDetails[rowindex].AssessmentTestTypePOSTUREDetails.Add(objposture);
                                            }
                                        }
                                        else if (assessmentTestTypeCode.ToString().Equals("ASTT006"))
                                        {
                                            // ASTT006: strength and conditioning. Each row of
                                            // table 0 carries up to nine trials, each with left,
                                            // right and central numeric readings. The BENCHMARK
                                            // column is stored in Inference.
                                            objtms.AssessmentTestTypeGridDetails[rowindex].AssessmentTestTypeSCDetails = new List<TestSC>();
                                            foreach (DataRow dr in ds1.Tables[0].Rows)
                                            {
                                                TestSC obj = new TestSC();
                                                obj.Clientcode = dr["CLIENTCODE"].ToString();
                                                obj.Testcode = dr["TESTCODE"].ToString();
                                                obj.Component = dr["COMPONENT"].ToString();
                                                obj.Testname = dr["TESTNAME"].ToString();
                                                obj.Side = dr["SIDE"].ToString();
                                                obj.SideName = dr["SIDENAME"].ToString();
                                                obj.Nooftrials = dr["NOOFTRIALS"].ToString();
                                                obj.Units = dr["UNITS"].ToString();
                                                obj.UnitsName = dr["UNITSNAME"].ToString();
                                                obj.Inference = dr["BENCHMARK"].ToString();
                                                obj.Scoreevaluation = dr["SCOREEVALUATION"].ToString();
                                                obj.ScoreevaluationName = dr["SCOREEVALUATIONNAME"].ToString();
                                                obj.Recordstatus = dr["RECORDSTATUS"].ToString();
                                                obj.Createdby = dr["CREATEDBY"].ToString();
                                                obj.Createddate = dr["CREATEDDATE"].ToString();
                                                obj.Modifiedby = dr["MODIFIEDBY"].ToString();
                                                obj.Modifieddate = dr["MODIFIEDDATE"].ToString();
                                                obj.Remarks = dr["REMARKS"].ToString();
                                                // Convert.ToDecimal uses the server culture and
                                                // throws on an empty string. Every LEFTn, RIGHTn and
                                                // CENTRALn column except CENTRAL1 must hold a
                                                // number, even for trials beyond NOOFTRIALS. A null
                                                // or blank one aborts the report.
                                                obj.Left1 =  Convert.ToDecimal(dr["LEFT1"].ToString());
                                                obj.Right1 = Convert.ToDecimal(dr["RIGHT1"].ToString());
                                                // CENTRAL1 is the one trial reading where an empty
                                                // value, which includes a database null, is stored
                                                // as 0 instead of being parsed.
                                                if (dr["CENTRAL1"].ToString() != "")
                                                {
                                                    obj.Central1 = Convert.ToDecimal(dr["CENTRAL1"].ToString());
                                                }
                                                else { obj.Central1 = 0; }
                                                
                                                obj.Left2 = Convert.ToDecimal(dr["LEFT2"].ToString());
                                                obj.Right2 = Convert.ToDecimal(dr["RIGHT2"].ToString());
                                                obj.Central2 = Convert.ToDecimal(dr["CENTRAL2"].ToString());
                                                obj.Left3 = Convert.ToDecimal(dr["LEFT3"].ToString());
                                                obj.Right3 = Convert.ToDecimal(dr["RIGHT3"].ToString());
                                                obj.Central3 = Convert.ToDecimal(dr["CENTRAL3"].ToString());
                                                obj.Left4 = Convert.ToDecimal(dr["LEFT4"].ToString());
                                                obj.Right4 = Convert.ToDecimal(dr["RIGHT4"].ToString());
                                                obj.Central4 = Convert.ToDecimal(dr["CENTRAL4"].ToString());
                                                obj.Left5 = Convert.ToDecimal(dr["LEFT5"].ToString());
                                                obj.Right5 = Convert.ToDecimal(dr["RIGHT5"].ToString());
                                                obj.Central5 = Convert.ToDecimal(dr["CENTRAL5"].ToString());
                                                obj.Left6 = Convert.ToDecimal(dr["LEFT6"].ToString());
                                                obj.Right6 = Convert.ToDecimal(dr["RIGHT6"].ToString());
                                                obj.Central6 = Convert.ToDecimal(dr["CENTRAL6"].ToString());
                                                obj.Left7 = Convert.ToDecimal(dr["LEFT7"].ToString());
                                                obj.Right7 = Convert.ToDecimal(dr["RIGHT7"].ToString());
                                                obj.Central7 = Convert.ToDecimal(dr["CENTRAL7"].ToString());
                                                obj.Left8 = Convert.ToDecimal(dr["LEFT8"].ToString());
                                                obj.Right8 = Convert.ToDecimal(dr["RIGHT8"].ToString());
                                                obj.Central8 = Convert.ToDecimal(dr["CENTRAL8"].ToString());
                                                obj.Left9 = Convert.ToDecimal(dr["LEFT9"].ToString());
                                                obj.Right9 = Convert.ToDecimal(dr["RIGHT9"].ToString());
                                                obj.Central9 = Convert.ToDecimal(dr["CENTRAL9"].ToString());
                                                obj.isChecked = false;
                                                objtms.AssessmentTestTypeGridDetails[rowindex].AssessmentTestTypeSCDetails.Add(obj);
                                            }
                                            // The trial counts are compared as strings: first by
                                            // length, then in text order, and the last one is
                                            // taken. For plain non-negative integers without
                                            // leading zeros this is the numeric maximum: "3", "9",
                                            // "10" sort as "3", "9", "10" and give "10". An empty
                                            // table 0 makes LastOrDefault return null.
                                            maxnoftrials = objtms.AssessmentTestTypeGridDetails[rowindex].AssessmentTestTypeSCDetails.Select(x => x.Nooftrials).OrderBy(s => s.Length).ThenBy(s => s).LastOrDefault();
                                        }
                                        else if (assessmentTestTypeCode.ToString().Equals("ASTT007"))
                                        {
                                            // ASTT007: coaching. Each row of table 0 is a KPI. Its
                                            // DESCRIPTION column is stored in Testcode, and its
                                            // description list is gathered from table 1 below.
                                            objtms.AssessmentTestTypeGridDetails[rowindex].AssessmentTestTypeCOACHINGDetails = new List<TestCoachingDes>();
                                            foreach (DataRow dr in ds1.Tables[0].Rows)
                                            {
                                                TestCoachingDes objTCI = new TestCoachingDes();
                                                objTCI.lstTestCoachingDESCRIPTION = new List<TestCoachingDes>();
                                                objTCI.Clientcode = dr["CLIENTCODE"].ToString();
                                                objTCI.Kpi = dr["KPI"].ToString();
                                                objTCI.Createdby = dr["CREATEDBY"].ToString();
                                                objTCI.Modifiedby = dr["MODIFIEDBY"].ToString();
                                                objTCI.Remarks = dr["REMARKS"].ToString();
                                                objTCI.Testcode = dr["DESCRIPTION"].ToString();
                                                objTCI.isChecked = false;
                                                // Table 1 here is the same result set that gave the
                                                // key findings for the first test. A row joins a KPI
                                                // only when its KPI text matches exactly.
                                                // Convert.ToString turns a database null into an
                                                // empty string, so a null KPI matches only a KPI
                                                // that is also empty.
                                                foreach (DataRow dt in ds1.Tables[1].Rows)
                                                {
                                                    if (Convert.ToString(dt["KPI"]) == objTCI.Kpi)
                                                    {
                                                        TestCoachingDes objDel = new TestCoachingDes();
                                                        objDel.Testcode = dt["TESTCODE"].ToString();
                                                        objDel.Description = dt["DESCRIPTION"].ToString();
                                                        objDel.Kpi = dt["KPI"].ToString();
                                                        objTCI.lstTestCoachingDESCRIPTION.Add(objDel);
                                                    }
                                                }
                                                objtms.AssessmentTestTypeGridDetails[rowindex].AssessmentTestTypeCOACHINGDetails.Add(objTCI);
                                            }
                                        }

                                        // Status and Message are set once per processed
                                        // screen-coded test and read from nowhere else in this
                                        // method. A later exception still overrides them in the
                                        // catch.
                                        objtms.Status = true;
                                        objtms.Message = "Success";
                                        // The header values are re-read from the first query on
                                        // every pass, so each screen-coded test writes the same
                                        // values again. Version becomes the first test row's
                                        // version, replacing the per-row value set at the top of
                                        // the loop.
                                        objtms.ChkexistsValue = ds.Tables[2].Rows[0]["VALUE"].ToString();
                                        objtms.Version = ds.Tables[1].Rows[0]["VERSION"].ToString();
                                        // Row 0 of table 0 must exist and contain these columns.
                                        // Otherwise the exception aborts the report after some
                                        // grid entries have already been filled.
                                        objtms.PlayerName = ds.Tables[0].Rows[0]["PLAYERNAME"].ToString();
                                        objtms.AssessmentName = ds.Tables[0].Rows[0]["ASSESSMENTNAME"].ToString();
                                        objtms.Assessment = ds.Tables[0].Rows[0]["ASSESSMENTCODE"].ToString();
                                        // The assessment date is parsed under the server culture
                                        // and shown in that culture's short date pattern, so the
                                        // same date can print differently on another server.
                                        var assdate = Convert.ToDateTime(ds.Tables[0].Rows[0]["ASSESSMENTDATE"].ToString());
                                        objtms.Modifieddate = assdate.ToShortDateString();

                                        AssessmentTemplete templete = new AssessmentTemplete();
                                        // The template is built from this test's screen code,
                                        // objtms.lstTestSC and the current maxnoftrials. It is
                                        // stored on the grid entry at rowindex, so each
                                        // screen-coded test carries its own template.
                                        templete.Templete = ViewTempletecreate(assessmentTestTypeCode, objtms.lstTestSC, maxnoftrials);
                                        objtms.AssessmentTestTypeGridDetails[rowindex].Templete = templete.Templete;
                                    }

                                }
                            }
                            // Incremented for every row of table 1, including rows skipped for
                            // lacking a screen code. This keeps rowindex equal to the index of the
                            // next entry to be added.
                            rowindex = rowindex + 1;
                        }
                    }
                }
            }

            catch (Exception ex)
            {
                // Any exception from the queries, conversions or indexing ends in here. The object
                // built so far is still returned, with Status false and the exception message, so
                // callers must check Status before trusting the lists.
                objtms.Status = false;
                objtms.Message = ex.Message.ToString();
            }

            // Success and failure both leave through this one call, which gives back the stream
            // CommonUtils.WriteJson produces for the report object.
            return CommonUtils.WriteJson(objtms);
        }

    }
}
