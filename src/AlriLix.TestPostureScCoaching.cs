/*
 * Saves and reads test posture, test scoring (SC), test coaching and assessment data by calling
 * SQL Server stored procedures, and returns each result as a JSON stream built by
 * CommonUtils.WriteJson. Each method creates a response contract, runs one procedure or a sequence
 * of them, and fills the Fill-produced DataSet into lists by reading numbered result tables and
 * named columns. It then sets Status and Message on the contract. TestPostureIUD, the three TestSC
 * methods except the fetch, and TestCoachingIUD run inside a TransactionScope, which commits only
 * when trans.Complete() is reached; the fetch methods use a plain connection. Exceptions inside
 * each method's try are caught and turned into Status false with the exception text as Message, so
 * database and mapping errors reach the caller as JSON rather than as a thrown exception.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Collections.Generic;
using System.Transactions;
using System.Linq;
using ALRILIX.DataContract;

namespace ALRILIX
{
    public partial class AlriLix : IAlriLix
    {
        #region TestPosture

        /// <summary>
        /// Saves one posture entry through AGAPT_TESTPOSTURE and returns the procedure's status,
        /// message and resulting posture rows. The procedure must return at least two tables: table
        /// 0 with a row holding ERRORNO and MESSAGE, and table 1 with the posture rows to send
        /// back.
        /// </summary>
        public Stream TestPostureIUD(ALRILIX.DataContract.TestPosture InputValues)
        {
            // The list is created before the try, so a failed save still serializes an empty
            // lstTestPosture rather than leaving it unset.
            TestPosture_DC objTestPosture_DC = new TestPosture_DC();
            objTestPosture_DC.lstTestPosture = new List<TestPosture>();
            try
            {
                // A connection opened inside this scope enlists in its transaction; if anything
                // throws before trans.Complete(), disposing the scope rolls the procedure's writes
                // back.
                using (TransactionScope trans = new TransactionScope())
                {
                    using (SqlConnection oConn = new SqlConnection(Connectionstring))
                    {
                        oConn.Open();
                        SqlCommand oCmd = new SqlCommand("AGAPT_TESTPOSTURE", oConn);
                        oCmd.CommandType = CommandType.StoredProcedure;
                        oCmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = InputValues.Clientcode;
                        oCmd.Parameters.Add("@TESTCODE", SqlDbType.NVarChar).Value = InputValues.Testcode;
                        // View and Region are trimmed, so ' Front ' is sent as 'Front'; a null
                        // View or Region throws here and becomes a failed response before the
                        // procedure runs. The other fields are passed unchanged.
                        oCmd.Parameters.Add("@VIEW", SqlDbType.NVarChar).Value = InputValues.View.Trim();
                        oCmd.Parameters.Add("@REGION", SqlDbType.NVarChar).Value = InputValues.Region.Trim();
                        oCmd.Parameters.Add("@SIDE", SqlDbType.NVarChar).Value = InputValues.Side;
                        oCmd.Parameters.Add("@UNITS", SqlDbType.NVarChar).Value = InputValues.Units;
                        oCmd.Parameters.Add("@RESULT", SqlDbType.NVarChar).Value = InputValues.Result;
                        oCmd.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = InputValues.Createdby;
                        oCmd.Parameters.Add("@MODIFIEDBY", SqlDbType.NVarChar).Value = InputValues.Modifiedby;
                        oCmd.Parameters.Add("@STATUS", SqlDbType.NVarChar).Value = InputValues.Status;
                        SqlDataAdapter oAdParam = new SqlDataAdapter(oCmd);
                        DataSet dsParam = new DataSet();
                        // Fill executes the procedure and loads each result set it returns into
                        // dsParam as Tables[0], Tables[1] and so on, in order.
                        oAdParam.Fill(dsParam);
                        // Only the error code AGAPT004 counts as failure; any other ERRORNO,
                        // including an empty one, gives Status true. If table 0 has no rows,
                        // Rows[0] throws and the catch reports the failure instead.
                        objTestPosture_DC.Status = (dsParam.Tables[0].Rows[0]["ERRORNO"].ToString() == "AGAPT004") ? false : true;
                        objTestPosture_DC.Message = dsParam.Tables[0].Rows[0]["MESSAGE"].ToString();
                        // Columns are read by name, so a renamed or missing column in the
                        // procedure's output throws and fails the whole call; DBNull values become
                        // empty strings through ToString.
                        foreach (DataRow dr in dsParam.Tables[1].Rows)
                        {
                            TestPosture objTestPosture = new TestPosture();
                            objTestPosture.Clientcode = dr["CLIENTCODE"].ToString();
                            objTestPosture.Testcode = dr["TESTCODE"].ToString();
                            objTestPosture.View = dr["VIEW"].ToString();
                            objTestPosture.Region = dr["REGION"].ToString();
                            objTestPosture.Side = dr["SIDE"].ToString();
                            objTestPosture.SideName = dr["SIDENAME"].ToString();
                            objTestPosture.Units = dr["UNITS"].ToString();
                            objTestPosture.UnitsName = dr["UNITSNAME"].ToString();
                            objTestPosture.Result = dr["RESULT"].ToString();
                            objTestPosture.ResultName = dr["RESULTNAME"].ToString();
                            objTestPosture.Recordstatus = dr["RECORDSTATUS"].ToString();
                            objTestPosture.Createdby = dr["CREATEDBY"].ToString();
                            objTestPosture.Createddate = dr["CREATEDDATE"].ToString();
                            objTestPosture.Modifiedby = dr["MODIFIEDBY"].ToString();
                            objTestPosture.Modifieddate = dr["MODIFIEDDATE"].ToString();
                            objTestPosture_DC.lstTestPosture.Add(objTestPosture);
                        }
                        // Complete runs only after the rows have been mapped, so a mapping error
                        // also rolls the save back.
                        trans.Complete();
                    }
                }
            }
            catch (Exception Ex)
            {
                // Rows already added to the list stay in the response; only Status and Message are
                // overwritten.
                objTestPosture_DC.Status = false;
                objTestPosture_DC.Message = Ex.Message.ToString();
            }
            // WriteJson sits outside the try, so the contract is serialized in both the success
            // and the failure case.
            return CommonUtils.WriteJson(objTestPosture_DC);
        }
        #endregion

        #region TestSC

        /// <summary>
        /// Loads, for one client, the lookup data and saved tests from AGAPT_TESTSC_FETCH. The
        /// procedure must return four tables in this order: sides, score evaluations, tests and
        /// units. Each table is mapped into its own list of TestSC objects that carry only that
        /// table's columns.
        /// </summary>
        public Stream TestSCFetch(ALRILIX.DataContract.TestSC InputValues)
        {
            // All four lists are created up front, so each is present in the JSON as an empty list
            // even when the fetch fails part way.
            AndroidDataContract.TestSC_DC objTestSFetch_DC = new AndroidDataContract.TestSC_DC();
            objTestSFetch_DC.lstTestSCSide = new List<TestSC>();
            objTestSFetch_DC.lstTestSCScoreEvalution = new List<TestSC>();
            objTestSFetch_DC.lstTestSC = new List<TestSC>();
            objTestSFetch_DC.lstTestSCUnit = new List<TestSC>();
            try
            {
                using (SqlConnection oConn = new SqlConnection(Connectionstring))
                {

                    // The adapter wraps oCmd before its parameters and CommandType are set; this
                    // works because the command is only executed when Fill runs.
                    SqlCommand oCmd = new SqlCommand("AGAPT_TESTSC_FETCH", oConn);
                    SqlDataAdapter oAdParam = new SqlDataAdapter(oCmd);
                    oConn.Open();
                    oCmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = InputValues.Clientcode;
                    oCmd.CommandType = CommandType.StoredProcedure;
                    DataSet dsParam = new DataSet();
                    oAdParam.Fill(dsParam);
                    // The connection is closed once Fill is done, so the mapping below runs
                    // without holding it open.
                    oConn.Close();
                    if (dsParam != null)
                    {
                        // Table 0: side code and display name pairs.
                        foreach (DataRow dr in dsParam.Tables[0].Rows)
                        {
                            TestSC ObjTestSC = new TestSC();
                            ObjTestSC.Side = dr["SIDE"].ToString();
                            ObjTestSC.SideName = dr["SIDENAME"].ToString();
                            objTestSFetch_DC.lstTestSCSide.Add(ObjTestSC);
                        }
                        // Table 1: score evaluation code and display name pairs for
                        // lstTestSCScoreEvalution.
                        foreach (DataRow dr in dsParam.Tables[1].Rows)
                        {
                            TestSC ObjTestSC = new TestSC();
                            ObjTestSC.Scoreevaluation = dr["SCOREEVALUATION"].ToString();
                            ObjTestSC.ScoreevaluationName = dr["SCOREEVALUATIONNAME"].ToString();
                            objTestSFetch_DC.lstTestSCScoreEvalution.Add(ObjTestSC);
                        }
                        // Table 2: full test records for the client, carrying both the codes and
                        // the display names for side, units and score evaluation.
                        foreach (DataRow dr in dsParam.Tables[2].Rows)
                        {
                            TestSC ObjTestSC = new TestSC();
                            ObjTestSC.Clientcode = dr["CLIENTCODE"].ToString();
                            ObjTestSC.Testcode = dr["TESTCODE"].ToString();
                            ObjTestSC.Component = dr["COMPONENT"].ToString();
                            ObjTestSC.Testname = dr["TESTNAME"].ToString();
                            ObjTestSC.Side = dr["SIDE"].ToString();
                            ObjTestSC.SideName = dr["SIDENAME"].ToString();
                            // NOOFTRIALS is turned into text like every other column, so the
                            // contract holds the trial count as a string.
                            ObjTestSC.Nooftrials = dr["NOOFTRIALS"].ToString();
                            ObjTestSC.Units = dr["UNITS"].ToString();
                            ObjTestSC.UnitsName = dr["UNITSNAME"].ToString();
                            ObjTestSC.Scoreevaluation = dr["SCOREEVALUATION"].ToString();
                            ObjTestSC.ScoreevaluationName = dr["SCOREEVALUATIONNAME"].ToString();
                            ObjTestSC.Recordstatus = dr["RECORDSTATUS"].ToString();
                            ObjTestSC.Createdby = dr["CREATEDBY"].ToString();
                            ObjTestSC.Createddate = dr["CREATEDDATE"].ToString();
                            ObjTestSC.Modifiedby = dr["MODIFIEDBY"].ToString();
                            ObjTestSC.Modifieddate = dr["MODIFIEDDATE"].ToString();
                            objTestSFetch_DC.lstTestSC.Add(ObjTestSC);
                        }
                        // Table 3: unit code and display name pairs.
                        foreach (DataRow dr in dsParam.Tables[3].Rows)
                        {
                            TestSC ObjTestSC = new TestSC();
                            ObjTestSC.Units = dr["UNITS"].ToString();
                            ObjTestSC.UnitsName = dr["UNITSNAME"].ToString();
                            objTestSFetch_DC.lstTestSCUnit.Add(ObjTestSC);
                        }
                        // Success is set only after all four tables have been read; a procedure
                        // that returns fewer tables makes the table index throw, and the response
                        // becomes Status false.
                        objTestSFetch_DC.Status = true;
                        objTestSFetch_DC.Message = "Success";
                    }
                }
            }
            catch (Exception Ex)
            {
                // The lists keep whatever rows were added before the failure.
                objTestSFetch_DC.Status = false;
                objTestSFetch_DC.Message = Ex.Message.ToString();
            }
            return CommonUtils.WriteJson(objTestSFetch_DC);
        }

        /// <summary>
        /// Saves a test definition through AGAPT_TESTSC, then stores each goal range through
        /// AGAPT_TESTSCGOAL_INSERT, all in one transaction. Goal rows use the TESTCODE returned in
        /// the first procedure's table 0, not the code the caller sent, so the goals follow
        /// whatever code that procedure reports. Table 1 of the first call supplies the test rows
        /// returned to the caller.
        /// </summary>
        public Stream TestSCIUD(ALRILIX.DataContract.TestSC InputValues)
        {
            AndroidDataContract.TestSC_DC objTestSC_DC = new AndroidDataContract.TestSC_DC();
            objTestSC_DC.lstTestSC = new List<TestSC>();
            try
            {
                using (TransactionScope trans = new TransactionScope())
                {
                    using (SqlConnection oConn = new SqlConnection(Connectionstring))
                    {
                        oConn.Open();
                        SqlCommand oCmd = new SqlCommand("AGAPT_TESTSC", oConn);
                        oCmd.CommandType = CommandType.StoredProcedure;
                        oCmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = InputValues.Clientcode;
                        oCmd.Parameters.Add("@TESTCODE", SqlDbType.NVarChar).Value = InputValues.Testcode;
                        // Component, Testname, Nooftrials and Units are trimmed, so each must be
                        // non-null; a null one throws here, before any procedure runs, and is
                        // reported as a failed save.
                        oCmd.Parameters.Add("@COMPONENT", SqlDbType.NVarChar).Value = InputValues.Component.Trim();
                        oCmd.Parameters.Add("@TESTNAME", SqlDbType.NVarChar).Value = InputValues.Testname.Trim();
                        oCmd.Parameters.Add("@SIDE", SqlDbType.NVarChar).Value = InputValues.Side;
                        // The parameter is typed Int but receives the trimmed string; ADO.NET
                        // converts it when the command executes, so text such as '3' works and
                        // non-numeric text makes the call fail inside the transaction.
                        oCmd.Parameters.Add("@NOOFTRIALS", SqlDbType.Int).Value = InputValues.Nooftrials.Trim();
                        oCmd.Parameters.Add("@UNITS", SqlDbType.NVarChar).Value = InputValues.Units.Trim();
                        oCmd.Parameters.Add("@SCOREEVALUATION", SqlDbType.NVarChar).Value = InputValues.Scoreevaluation;
                        oCmd.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = InputValues.Createdby;
                        oCmd.Parameters.Add("@MODIFIEDBY", SqlDbType.NVarChar).Value = InputValues.Modifiedby;
                        oCmd.Parameters.Add("@STATUS", SqlDbType.NVarChar).Value = InputValues.Status;
                        SqlDataAdapter oAdParam = new SqlDataAdapter(oCmd);
                        DataSet dsParam = new DataSet();
                        oAdParam.Fill(dsParam);
                        // The connection is closed here and reopened for each goal; each reopen
                        // inside the scope joins the same ambient transaction, so the test and its
                        // goals commit or roll back together.
                        oConn.Close();


                        // i is the goal's 1-based position and is sent as @UPDATESTATUS; with two
                        // goals the calls send 1 and then 2.
                        int i = 0;
                        // A null goal list skips goal saving altogether, and an empty list runs
                        // zero iterations, so in both cases only the test itself is saved.
                        if (InputValues.lstGoal != null)
                        {
                            foreach (GoalDetails objGoal in InputValues.lstGoal)
                            {
                                i = i + 1;
                                oConn.Open();
                                SqlCommand oInsertOrUpdateCmd = new SqlCommand("AGAPT_TESTSCGOAL_INSERT", oConn);
                                oInsertOrUpdateCmd.CommandType = CommandType.StoredProcedure;
                                oInsertOrUpdateCmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = InputValues.Clientcode;
                                // Reads TESTCODE from the first row of the main procedure's table
                                // 0, the same row that later supplies ERRORNO and MESSAGE.
                                oInsertOrUpdateCmd.Parameters.Add("@TESTCODE", SqlDbType.NVarChar).Value = dsParam.Tables[0].Rows[0]["TESTCODE"].ToString();
                                oInsertOrUpdateCmd.Parameters.Add("@MIN", SqlDbType.NVarChar).Value = objGoal.Min;
                                oInsertOrUpdateCmd.Parameters.Add("@MAX", SqlDbType.NVarChar).Value = objGoal.Max;
                                oInsertOrUpdateCmd.Parameters.Add("@STATUS", SqlDbType.NVarChar).Value = InputValues.Status;
                                oInsertOrUpdateCmd.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = InputValues.Createdby;
                                oInsertOrUpdateCmd.Parameters.Add("@MODIFIEDBY", SqlDbType.NVarChar).Value = InputValues.Modifiedby;
                                // The int position is assigned to an NVarChar parameter and is
                                // sent as its text form, for example '1'.
                                oInsertOrUpdateCmd.Parameters.Add("@UPDATESTATUS", SqlDbType.NVarChar).Value = (i);
                                SqlDataAdapter oAdGoal = new SqlDataAdapter(oInsertOrUpdateCmd);
                                DataSet dsGoal = new DataSet();
                                oAdGoal.Fill(dsGoal);
                                oConn.Close();
                            }
                        }
                        // Status is derived only after the goal loop; an AGAPT004 result is
                        // reported as false but does not stop trans.Complete() below from running.
                        objTestSC_DC.Status = (dsParam.Tables[0].Rows[0]["ERRORNO"].ToString() == "AGAPT004") ? false : true;
                        objTestSC_DC.Message = dsParam.Tables[0].Rows[0]["MESSAGE"].ToString();
                        // Table 1 returns the saved test rows in the same column shape that
                        // TestSCFetch reads from its table 2.
                        foreach (DataRow dr in dsParam.Tables[1].Rows)
                        {
                            TestSC ObjTestSC = new TestSC();
                            ObjTestSC.Clientcode = dr["CLIENTCODE"].ToString();
                            ObjTestSC.Testcode = dr["TESTCODE"].ToString();
                            ObjTestSC.Component = dr["COMPONENT"].ToString();
                            ObjTestSC.Testname = dr["TESTNAME"].ToString();
                            ObjTestSC.Side = dr["SIDE"].ToString();
                            ObjTestSC.SideName = dr["SIDENAME"].ToString();
                            ObjTestSC.Nooftrials = dr["NOOFTRIALS"].ToString();
                            ObjTestSC.Units = dr["UNITS"].ToString();
                            ObjTestSC.UnitsName = dr["UNITSNAME"].ToString();
                            ObjTestSC.Scoreevaluation = dr["SCOREEVALUATION"].ToString();
                            ObjTestSC.ScoreevaluationName = dr["SCOREEVALUATIONNAME"].ToString();
                            ObjTestSC.Recordstatus = dr["RECORDSTATUS"].ToString();
                            ObjTestSC.Createdby = dr["CREATEDBY"].ToString();
                            ObjTestSC.Createddate = dr["CREATEDDATE"].ToString();
                            ObjTestSC.Modifiedby = dr["MODIFIEDBY"].ToString();
                            ObjTestSC.Modifieddate = dr["MODIFIEDDATE"].ToString();
                            objTestSC_DC.lstTestSC.Add(ObjTestSC);
                        }
                        // Reached only when the main call, every goal call and the mapping all
                        // succeed; otherwise the scope rolls everything back.
                        trans.Complete();
                    }
                }
            }
            catch (Exception Ex)
            {
                // The response then carries only the test rows mapped before the failure, often
                // none.
                objTestSC_DC.Status = false;
                objTestSC_DC.Message = Ex.Message.ToString();
            }

            return CommonUtils.WriteJson(objTestSC_DC);
        }


        /// <summary>
        /// Reads one test and its goal ranges from AGAPT_TESTSC_GRIDCLICK, sending only the client
        /// and test code. Table 0 holds the goal MIN/MAX rows and table 1 holds the test rows; both
        /// tables must be present.
        /// </summary>
        public Stream GridClickTestSCIUD(ALRILIX.DataContract.TestSC InputValues)
        {
            AndroidDataContract.TestSC_DC objTestSC_DC = new AndroidDataContract.TestSC_DC();
            // ObjTestScALL only holds the goal list collected from table 0; it is never added to
            // the response itself.
            TestSC ObjTestScALL = new TestSC();
            objTestSC_DC.lstTestSC = new List<TestSC>();
            ObjTestScALL.lstGoal = new List<GoalDetails>();
            try
            {
                using (TransactionScope trans = new TransactionScope())
                {
                    using (SqlConnection oConn = new SqlConnection(Connectionstring))
                    {
                        oConn.Open();
                        SqlCommand oCmd = new SqlCommand("AGAPT_TESTSC_GRIDCLICK", oConn);
                        oCmd.CommandType = CommandType.StoredProcedure;
                        oCmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = InputValues.Clientcode;
                        oCmd.Parameters.Add("@TESTCODE", SqlDbType.NVarChar).Value = InputValues.Testcode;
                        SqlDataAdapter oAdParam = new SqlDataAdapter(oCmd);
                        DataSet dsParam = new DataSet();
                        oAdParam.Fill(dsParam);
                        oConn.Close();
                        // Goals are collected first because each test row below needs them
                        // attached.
                        foreach (DataRow dr in dsParam.Tables[0].Rows)
                        {
                            GoalDetails objGoal = new GoalDetails();
                            objGoal.Min = dr["MIN"].ToString();
                            objGoal.Max = dr["MAX"].ToString();
                            ObjTestScALL.lstGoal.Add(objGoal);
                        }
                        foreach (DataRow dr in dsParam.Tables[1].Rows)
                        {
                            TestSC ObjTestSC = new TestSC();
                            ObjTestSC.Clientcode = dr["CLIENTCODE"].ToString();
                            ObjTestSC.Testcode = dr["TESTCODE"].ToString();
                            ObjTestSC.Component = dr["COMPONENT"].ToString();
                            ObjTestSC.Testname = dr["TESTNAME"].ToString();
                            ObjTestSC.Side = dr["SIDE"].ToString();
                            ObjTestSC.SideName = dr["SIDENAME"].ToString();
                            ObjTestSC.Nooftrials = dr["NOOFTRIALS"].ToString();
                            ObjTestSC.Units = dr["UNITS"].ToString();
                            ObjTestSC.UnitsName = dr["UNITSNAME"].ToString();
                            ObjTestSC.Scoreevaluation = dr["SCOREEVALUATION"].ToString();
                            ObjTestSC.ScoreevaluationName = dr["SCOREEVALUATIONNAME"].ToString();
                            ObjTestSC.Recordstatus = dr["RECORDSTATUS"].ToString();
                            ObjTestSC.Createdby = dr["CREATEDBY"].ToString();
                            ObjTestSC.Createddate = dr["CREATEDDATE"].ToString();
                            ObjTestSC.Modifiedby = dr["MODIFIEDBY"].ToString();
                            ObjTestSC.Modifieddate = dr["MODIFIEDDATE"].ToString();
                            // Every test row receives a reference to the same goal list, not a
                            // copy; with several rows, the JSON repeats the same goals under each
                            // one.
                            ObjTestSC.lstGoal = ObjTestScALL.lstGoal;
                            objTestSC_DC.lstTestSC.Add(ObjTestSC);
                        }
                        // Success is reported whenever both tables were read, even if table 1 was
                        // empty and lstTestSC stays empty.
                        objTestSC_DC.Status = true;
                        objTestSC_DC.Message = "Success";
                        trans.Complete();
                    }
                }
            }
            catch (Exception Ex)
            {
                // Goals gathered before the failure are not returned, because they only reach the
                // response through the test rows.
                objTestSC_DC.Status = false;
                objTestSC_DC.Message = Ex.Message.ToString();
            }

            return CommonUtils.WriteJson(objTestSC_DC);
        }
        #endregion

        #region  TestCoaching/Athlete Support

        /// <summary>
        /// Loads coaching descriptions and KPI entries for a client and KPI from
        /// AGAPT_TESTCOACH_FETCH. Table 0 holds description rows and table 1 holds KPI rows, and
        /// both must be returned. ScreenStatus decides whether the description list comes from
        /// table 0 or is a fixed set of blank rows.
        /// </summary>
        public Stream TestCoachingFetch(ALRILIX.DataContract.TestCoaching InputValues)
        {
            TestCoaching objTestCoaching_DC = new TestCoaching();
            objTestCoaching_DC.lstTestCoachingDESCRIPTION = new List<TestCoachingDes>();
            objTestCoaching_DC.lstTestCoachingKPI = new List<TestCoachingDes>();
            try
            {
                using (SqlConnection oConn = new SqlConnection(Connectionstring))
                {
                    SqlCommand oCmd = new SqlCommand("AGAPT_TESTCOACH_FETCH", oConn);
                    SqlDataAdapter oAdParam = new SqlDataAdapter(oCmd);
                    oConn.Open();
                    oCmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = InputValues.Clientcode;
                    oCmd.Parameters.Add("@KPI", SqlDbType.NVarChar).Value = InputValues.Kpi;   
                    oCmd.CommandType = CommandType.StoredProcedure;
                    DataSet dsParam = new DataSet();
                    oAdParam.Fill(dsParam);
                    oConn.Close();
                    if (dsParam != null)
                    {
                        // A null or empty ScreenStatus ignores table 0 and returns exactly 20
                        // description rows that carry only the client code; any non-empty
                        // ScreenStatus returns the stored descriptions instead.
                        if (string.IsNullOrEmpty(InputValues.ScreenStatus))
                        {
                            for (int i = 0; i < 20; i++)
                            {
                                TestCoachingDes ObjTestSC = new TestCoachingDes();
                                ObjTestSC.Clientcode = InputValues.Clientcode;
                                // Testcode, Kpi and Description are set to empty strings rather
                                // than left null, so a blank row sent back unchanged to
                                // TestCoachingIUD, which trims Kpi and Description, does not
                                // throw.
                                ObjTestSC.Testcode = string.Empty;
                                ObjTestSC.Kpi = string.Empty;
                                ObjTestSC.Description = string.Empty;
                                objTestCoaching_DC.lstTestCoachingDESCRIPTION.Add(ObjTestSC);
                            }
                        }
                        else
                        {
                            foreach (DataRow dr in dsParam.Tables[0].Rows)
                            {
                                TestCoachingDes ObjTestSC = new TestCoachingDes();
                                ObjTestSC.Clientcode = dr["CLIENTCODE"].ToString();
                                ObjTestSC.Testcode = dr["TESTCODE"].ToString();
                                ObjTestSC.Kpi = dr["KPI"].ToString();
                                ObjTestSC.Description = dr["DESCRIPTION"].ToString();
                                ObjTestSC.Createdby = dr["CREATEDBY"].ToString();
                                ObjTestSC.Modifiedby = dr["MODIFIEDBY"].ToString();
                                objTestCoaching_DC.lstTestCoachingDESCRIPTION.Add(ObjTestSC);
                            }
                        }
                        // The KPI list is filled from table 1 in both modes.
                        foreach (DataRow dr in dsParam.Tables[1].Rows)
                        {
                            TestCoachingDes ObjTestSC = new TestCoachingDes();
                            ObjTestSC.Clientcode = dr["CLIENTCODE"].ToString();
                            ObjTestSC.Kpi = dr["KPI"].ToString();
                            ObjTestSC.Createdby = dr["CREATEDBY"].ToString();
                            ObjTestSC.Modifiedby = dr["MODIFIEDBY"].ToString();
                            objTestCoaching_DC.lstTestCoachingKPI.Add(ObjTestSC);
                        }
                        // Status true means only that both tables were read;
                        // lstTestCoachingDESCRIPTION may still hold 20 blank rows.
                        objTestCoaching_DC.Status = true;
                        objTestCoaching_DC.Message = "Success";
                    }
                }
            }
            catch (Exception Ex)
            {
                objTestCoaching_DC.Status = false;
                objTestCoaching_DC.Message = Ex.Message.ToString();
            }
            return CommonUtils.WriteJson(objTestCoaching_DC);
        }

        /// <summary>
        /// Saves every row of lstTestCoachingDESCRIPTION by calling AGAPT_TESTCOACH once per row on
        /// one open connection inside one transaction. The response status, message and KPI list
        /// come only from the result tables of the last row's call.
        /// </summary>
        public Stream TestCoachingIUD(ALRILIX.DataContract.TestCoaching InputValues)
        {
            TestCoaching objCoaching_DC = new TestCoaching();
            try
            {
                using (TransactionScope trans = new TransactionScope())
                {
                    using (SqlConnection oConn = new SqlConnection(Connectionstring))
                    {
                        // This DataSet receives the result sets of the final call only; earlier
                        // calls are not captured.
                        DataSet oAdParam = new DataSet();
                        oConn.Open();
                        // Last() throws on an empty list, and a null list throws as well, so a
                        // save with no rows ends in the catch with Status false and nothing
                        // written.
                        TestCoachingDes Obj = InputValues.lstTestCoachingDESCRIPTION.Last();
                        // i is the row's 1-based position, sent as @DELETE in text form; for three
                        // rows the calls send '1', '2' and '3'.
                        int i = 0;
                        foreach (var objTestCoaching in InputValues.lstTestCoachingDESCRIPTION)
                        {
                            i = i + 1;
                            SqlCommand oCmd = new SqlCommand("AGAPT_TESTCOACH", oConn);
                            oCmd.CommandType = CommandType.StoredProcedure;
                            oCmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = InputValues.Clientcode;
                            oCmd.Parameters.Add("@TESTCODE", SqlDbType.NVarChar).Value = objTestCoaching.Testcode;
                            // Kpi and Description are trimmed, so every row needs both to be
                            // non-null; a null in any row throws, and the scope rolls back the
                            // rows already sent.
                            oCmd.Parameters.Add("@KPI", SqlDbType.NVarChar).Value = objTestCoaching.Kpi.Trim();
                            oCmd.Parameters.Add("@DESCRIPTION", SqlDbType.NVarChar).Value = objTestCoaching.Description.Trim();
                            oCmd.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = InputValues.Createdby;
                            oCmd.Parameters.Add("@MODIFIEDBY", SqlDbType.NVarChar).Value = InputValues.Modifiedby;
                            // @STATUS takes the request's ScreenStatus, not a value from the row,
                            // so every row in one save is sent with the same status.
                            oCmd.Parameters.Add("@STATUS", SqlDbType.NVarChar).Value = InputValues.ScreenStatus;
                            oCmd.Parameters.Add("@DELETE", SqlDbType.NVarChar).Value = i.ToString();
                            SqlDataAdapter oAdParamls = new SqlDataAdapter(oCmd);
                            // The comparison is by reference: only the element that is the same
                            // object Last() returned is run through Fill to capture its result
                            // tables, while the other rows run through ExecuteNonQuery and their
                            // results are not kept.
                            if ((object)objTestCoaching == (object)Obj)
                                oAdParamls.Fill(oAdParam);
                            else
                                oCmd.ExecuteNonQuery();
                        }
                        // Table 0 of the final call must contain a row with ERRORNO and MESSAGE;
                        // AGAPT004 gives Status false and any other code gives true.
                        objCoaching_DC.Status = (oAdParam.Tables[0].Rows[0]["ERRORNO"].ToString() == "AGAPT004") ? false : true;
                        objCoaching_DC.Message = oAdParam.Tables[0].Rows[0]["MESSAGE"].ToString();
                        // The KPI list is created only at this point, so if an exception occurs
                        // earlier the response leaves lstTestCoachingKPI unset.
                        objCoaching_DC.lstTestCoachingKPI = new List<TestCoachingDes>();
                        // Table 1 of the final call lists the KPIs, mapped the same way
                        // TestCoachingFetch maps its table 1.
                        foreach (DataRow dr in oAdParam.Tables[1].Rows)
                        {
                            TestCoachingDes ObjTestSC = new TestCoachingDes();
                            ObjTestSC.Clientcode = dr["CLIENTCODE"].ToString();
                            ObjTestSC.Kpi = dr["KPI"].ToString();
                            ObjTestSC.Createdby = dr["CREATEDBY"].ToString();
                            ObjTestSC.Modifiedby = dr["MODIFIEDBY"].ToString();
                            objCoaching_DC.lstTestCoachingKPI.Add(ObjTestSC);
                        }
                        // Commits all per-row calls together; any exception before this line rolls
                        // every row back.
                        trans.Complete();
                    }
                }
            }
            catch (Exception Ex)
            {
                objCoaching_DC.Status = false;
                objCoaching_DC.Message = Ex.Message.ToString();
            }
            return CommonUtils.WriteJson(objCoaching_DC);
        }
        #endregion


        #region Assessment
        public Stream AssessMentFetch(ALRILIX.DataContract.AssessMent InputValues)
        {
            AssessMent_DC objAssessMent_DC = new AssessMent_DC();
            objAssessMent_DC.lstAssessMent = new List<AssessMent>();
            objAssessMent_DC.lstAssessMentModuleCMb = new List<AssessMent>();
            objAssessMent_DC.lstAssessMentTest = new List<AssessMent>();
            try
            {
                using (SqlConnection oConn = new SqlConnection(Connectionstring))
                {
                    SqlCommand oCmd = new SqlCommand("AGAPT_ASSESSMENT_FETCH", oConn);
                    SqlDataAdapter oAdParam = new SqlDataAdapter(oCmd);
                    oConn.Open();
                    oCmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = InputValues.Clientcode;
                    // An empty assessment code is sent here; AssessMentTestFetch calls the same
                    // procedure with a real code and reads its test table instead.
                    oCmd.Parameters.Add("@ASSESSMENTCODE", SqlDbType.NVarChar).Value = string.Empty;
                    oCmd.Parameters.Add("@USERCODE", SqlDbType.NVarChar).Value = InputValues.Createdby;
                    oCmd.CommandType = CommandType.StoredProcedure;
                    DataSet dsParam = new DataSet();
                    oAdParam.Fill(dsParam);
                    oConn.Close();
                    if (dsParam != null)
                    {
                        // Table 0: module code and name pairs for lstAssessMentModuleCMb.
                        foreach (DataRow dr in dsParam.Tables[0].Rows)
                        {
                            AssessMent objAssessMent = new AssessMent();
                            objAssessMent.Modulecode = dr["MODULECODE"].ToString();
                            objAssessMent.ModuleName = dr["MODULENAME"].ToString();
                            objAssessMent_DC.lstAssessMentModuleCMb.Add(objAssessMent);
                        }
                        // Table 1: saved assessments with their module; test fields are not read
                        // from this table.
                        foreach (DataRow dr in dsParam.Tables[1].Rows)
                        {
                            AssessMent objAssessMent = new AssessMent();
                            objAssessMent.Clientcode = dr["CLIENTCODE"].ToString();
                            objAssessMent.Modulecode = dr["MODULECODE"].ToString();
                            objAssessMent.ModuleName = dr["MODULENAME"].ToString();
                            objAssessMent.Assessmentcode = dr["ASSESSMENTCODE"].ToString();
                            objAssessMent.Assessmentname = dr["ASSESSMENTNAME"].ToString();
                            objAssessMent.Recordstatus = dr["RECORDSTATUS"].ToString();
                            objAssessMent.Createdby = dr["CREATEDBY"].ToString();
                            objAssessMent.Createddate = dr["CREATEDDATE"].ToString();
                            objAssessMent.Modifiedby = dr["MODIFIEDBY"].ToString();
                            objAssessMent.Modifieddate = dr["MODIFIEDDATE"].ToString();
                            objAssessMent_DC.lstAssessMent.Add(objAssessMent);
                        }
                        // The test rows are not read from the database: exactly 20 entries are
                        // added, each with every string field set to empty rather than null, so on
                        // success lstAssessMentTest always holds 20 blank rows.
                        for (int i = 0; i < 20; i++)
                        {
                            AssessMent objAssessMent = new AssessMent();
                            objAssessMent.Clientcode = string.Empty;
                            objAssessMent.Modulecode = string.Empty;
                            objAssessMent.ModuleName = string.Empty;
                            objAssessMent.Assessmentcode = string.Empty;
                            objAssessMent.Assessmentname = string.Empty;
                            objAssessMent.Testcode = string.Empty;
                            objAssessMent.Testname = string.Empty;
                            objAssessMent.Recordstatus = string.Empty;
                            objAssessMent.Createdby = string.Empty;
                            objAssessMent.Createddate = string.Empty;
                            objAssessMent.Modifiedby = string.Empty;
                            objAssessMent.Modifieddate = string.Empty;
                            objAssessMent_DC.lstAssessMentTest.Add(objAssessMent);
                        }
                        objAssessMent_DC.Status = true;
                        objAssessMent_DC.Message = "Success";
                    }
                }
            }
            catch (Exception Ex)
            {
                objAssessMent_DC.Status = false;
                objAssessMent_DC.Message = Ex.Message.ToString();
            }
            return CommonUtils.WriteJson(objAssessMent_DC);
        }

        /// <summary>
        /// Loads the tests linked to one assessment by calling the same procedure as
        /// AssessMentFetch with the caller's Assessmentcode, and reads only table 2. The procedure
        /// must therefore return at least three tables, even though tables 0 and 1 are ignored
        /// here.
        /// </summary>
        public Stream AssessMentTestFetch(ALRILIX.DataContract.AssessMent InputValues)
        {
            AssessMent_DC objAssessMent_DC = new AssessMent_DC();
            objAssessMent_DC.lstAssessMentTest = new List<AssessMent>();
            try
            {
                using (SqlConnection oConn = new SqlConnection(Connectionstring))
                {
                    SqlCommand oCmd = new SqlCommand("AGAPT_ASSESSMENT_FETCH", oConn);
                    SqlDataAdapter oAdParam = new SqlDataAdapter(oCmd);
                    oConn.Open();
                    oCmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = InputValues.Clientcode;
                    oCmd.Parameters.Add("@ASSESSMENTCODE", SqlDbType.NVarChar).Value = InputValues.Assessmentcode;
                    oCmd.Parameters.Add("@USERCODE", SqlDbType.NVarChar).Value = InputValues.Createdby;
                    oCmd.CommandType = CommandType.StoredProcedure;
                    DataSet dsParam = new DataSet();
                    oAdParam.Fill(dsParam);
                    oConn.Close();
                    if (dsParam != null)
                    {
                        // Each table 2 row carries both assessment and test fields and becomes one
                        // entry of lstAssessMentTest.
                        foreach (DataRow dr in dsParam.Tables[2].Rows)
                        {
                            AssessMent objAssessMent = new AssessMent();
                            objAssessMent.Clientcode = dr["CLIENTCODE"].ToString();
                            objAssessMent.Modulecode = dr["MODULECODE"].ToString();
                            objAssessMent.ModuleName = dr["MODULENAME"].ToString();
                            objAssessMent.Assessmentcode = dr["ASSESSMENTCODE"].ToString();
                            objAssessMent.Assessmentname = dr["ASSESSMENTNAME"].ToString();
                            objAssessMent.Testcode = dr["TESTCODE"].ToString();
                            objAssessMent.Testname = dr["TESTNAME"].ToString();
                            objAssessMent.Recordstatus = dr["RECORDSTATUS"].ToString();
                            objAssessMent.Createdby = dr["CREATEDBY"].ToString();
                            objAssessMent.Createddate = dr["CREATEDDATE"].ToString();
                            objAssessMent.Modifiedby = dr["MODIFIEDBY"].ToString();
                            objAssessMent.Modifieddate = dr["MODIFIEDDATE"].ToString();
                            objAssessMent_DC.lstAssessMentTest.Add(objAssessMent);
                        }
                        // Status true is set even when table 2 has no rows, so an empty list
                        // together with Success is not an error.
                        objAssessMent_DC.Status = true;
                        objAssessMent_DC.Message = "Success";
                    }
                }
            }
            catch (Exception Ex)
            {
                objAssessMent_DC.Status = false;
                // Rows mapped before the failure stay in lstAssessMentTest alongside the error
                // message.
                objAssessMent_DC.Message = Ex.Message.ToString();
            }
            return CommonUtils.WriteJson(objAssessMent_DC);
        }
        #endregion


    }
}
