/*
 * Loads the lookup lists for an assessment entry screen and saves a player's assessment results,
 * in both cases through stored procedures, and returns a JSON stream built by
 * CommonUtils.WriteJson. FETCHASSESSMENTENTRY reads five result sets (modules, assessments, games,
 * teams and players) into separate lists and labels each player with a recovery status.
 * INSERTASSESSMENTENTRY opens a TransactionScope, writes a header row, then walks the submitted
 * test-type grid and hands each detail row to a per-kind private helper. The helpers report
 * through the shared AssessmentEntry_DC's Status and Message instead of throwing, so the caller
 * checks Status after every call and throws to abandon the scope. Every database call shares the
 * Connectionstring member and calls the same AGAPT_ASSESSMENTENTRY_INSERT procedure with a
 * different set of parameters.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Runtime.Serialization.Json;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Transactions;
using System.Web;
using System.IO;
using System.Data.OleDb;
using System.Security.Cryptography;
using System.Web.Script.Serialization;

namespace ALRILIX
{
    public partial class AlriLix : IAlriLix
    {
        #region Assessment entry 
        #region FETCHASSESSMENTENTRY
        /// <summary>
        /// Runs AGAPT_ASSESSMENTENTRY_FETCH for the caller's client, module, user and user
        /// reference and maps each returned table into its own list on one response object. Any
        /// exception, whether from the database, a missing table or column, or a non-numeric
        /// recovery value, is caught and reported as Status false with the exception message rather
        /// than rethrown.
        /// </summary>
        public Stream FETCHASSESSMENTENTRY(DataContract.AssessmentEntry Pram)
        {
            // All five lists are created before the try block, so they exist in the returned JSON
            // even when a query fails or a table has no rows.
            DataContract.AssessmentEntry_DC ObjRequest = new DataContract.AssessmentEntry_DC();
            ObjRequest.lstAssessmentEntryModule = new List<DataContract.AssessmentEntry>();
            ObjRequest.lstAssessmentEntryAssessment = new List<DataContract.AssessmentEntry>();
            ObjRequest.lstAssessmentEntryGame = new List<DataContract.AssessmentEntry>();
            ObjRequest.lstAssessmentEntryTeam = new List<DataContract.AssessmentEntry>();
            ObjRequest.lstAssessmentEntryPlayer = new List<DataContract.AssessmentEntry>();

            try
            {
                using (SqlConnection Con = new SqlConnection(Connectionstring))
                {
                    SqlCommand Com = new SqlCommand("AGAPT_ASSESSMENTENTRY_FETCH", Con);
                    Com.CommandType = CommandType.StoredProcedure;
                    Com.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Pram.Clientcode;
                    Com.Parameters.Add("@MODULECODE", SqlDbType.NVarChar).Value = Pram.Module;
                    Com.Parameters.Add("@USERCODE", SqlDbType.NVarChar).Value = Pram.Createdby;
                    Com.Parameters.Add("@USERREFCODE", SqlDbType.NVarChar).Value = Pram.Userreferencecode;
                    SqlDataAdapter Sda = new SqlDataAdapter(Com);
                    Con.Open();
                    DataSet DsToDate = new DataSet();
                    // Fill puts each result set in a separate table in the order the procedure
                    // returns them. The loops below expect five tables at indexes 0 to 4, and a
                    // missing one raises an exception that the catch block turns into Status
                    // false.
                    Sda.Fill(DsToDate);
                    Con.Close();
                    if (DsToDate != null)
                    {
                        // The first result set supplies module codes and their display names.
                        foreach (DataRow dr in DsToDate.Tables[0].Rows)
                        {
                            DataContract.AssessmentEntry ObjAssessmentEntrydt = new DataContract.AssessmentEntry();
                            ObjAssessmentEntrydt.Module = dr["MODULE"].ToString();
                            ObjAssessmentEntrydt.ModuleName = dr["MODULENAME"].ToString();
                            ObjRequest.lstAssessmentEntryModule.Add(ObjAssessmentEntrydt);
                        }
                        // Assessments keep their Module code, so the client can match each
                        // assessment to an entry in the module list.
                        foreach (DataRow dr in DsToDate.Tables[1].Rows)
                        {
                            DataContract.AssessmentEntry ObjAssessmentEntrydt = new DataContract.AssessmentEntry();
                            ObjAssessmentEntrydt.Module = dr["MODULE"].ToString();
                            ObjAssessmentEntrydt.Assessment = dr["ASSESSMENT"].ToString();
                            ObjAssessmentEntrydt.AssessmentName = dr["ASSESSMENTNAME"].ToString();
                            ObjRequest.lstAssessmentEntryAssessment.Add(ObjAssessmentEntrydt);
                        }
                        // Games are read from the GAMECODE and GAMEDESC columns into Game and
                        // GameName.
                        foreach (DataRow dr in DsToDate.Tables[2].Rows)
                        {
                            DataContract.AssessmentEntry ObjAssessmentEntrydt = new DataContract.AssessmentEntry();
                            ObjAssessmentEntrydt.Game = dr["GAMECODE"].ToString();
                            ObjAssessmentEntrydt.GameName = dr["GAMEDESC"].ToString();
                            ObjRequest.lstAssessmentEntryGame.Add(ObjAssessmentEntrydt);
                        }

                        // Teams supply the code that each player row below refers back to through
                        // its own Teamcode.
                        foreach (DataRow dr in DsToDate.Tables[3].Rows)
                        {
                            DataContract.AssessmentEntry ObjAssessmentEntrydt = new DataContract.AssessmentEntry();
                            ObjAssessmentEntrydt.Teamcode = dr["TEAMCODE"].ToString();
                            ObjAssessmentEntrydt.Teamname = dr["TEAMNAME"].ToString();

                            ObjRequest.lstAssessmentEntryTeam.Add(ObjAssessmentEntrydt);
                        }
                        // Each player row carries a team code, a photo value and a numeric
                        // recovery figure that is mapped to a label and a colour.
                        foreach (DataRow dr in DsToDate.Tables[4].Rows)
                        {
                            DataContract.AssessmentEntry ObjAssessmentEntrydt = new DataContract.AssessmentEntry();
                            ObjAssessmentEntrydt.Player = dr["ATHLETECODE"].ToString();
                            ObjAssessmentEntrydt.PlayerName = dr["ATHLETENAME"].ToString();
                            ObjAssessmentEntrydt.Teamcode = dr["TEAMCODE"].ToString();
                            ObjAssessmentEntrydt.playerPhoto = dr["PLAYERPHOTO"].ToString();

                            // The figure is parsed from its string form, and an empty value such
                            // as a database null throws a FormatException, which ends the whole
                            // fetch in the catch block. Zero means fit, values below 50 (negative
                            // values included) mean under rehab, and 50 or more means injured. For
                            // example, 30 fails the first test, passes the second and gives Under
                            // Rehab, while 75 reaches the third branch and gives Injured.
                            if(Convert.ToInt32(dr["RECOERYSTATUS"].ToString()) == 0)
                                {                                
                                // FIT
                                ObjAssessmentEntrydt.RecoveryStatus = "Fit to Play";
                                ObjAssessmentEntrydt.StatusColor = "#1b7b0eed";
                            }                            
                            else if(Convert.ToInt32(dr["RECOERYSTATUS"].ToString()) < 50)
                            {
                                // UNDER  REHAB
                                ObjAssessmentEntrydt.RecoveryStatus = "Under Rehab";
                                ObjAssessmentEntrydt.StatusColor = "#f19f11db";
                            }
                            else if(Convert.ToInt32(dr["RECOERYSTATUS"].ToString()) >= 50)
                            {
                                // INJURED
                                ObjAssessmentEntrydt.RecoveryStatus = "Injured";
                                ObjAssessmentEntrydt.StatusColor = "#e65232fc";
                            }
                            ObjRequest.lstAssessmentEntryPlayer.Add(ObjAssessmentEntrydt);

                            // Status becomes true only here, inside the player loop, so a fetch
                            // that returns no player rows leaves Status at whatever default the
                            // contract type gives it.
                            ObjRequest.Status = true;                           
                            
                        }

                    }
                }
            }

            catch (Exception ex)
            {
                // The lists keep any rows added before the failure, so a partial result can come
                // back with Status false.
                ObjRequest.Status = false;
                ObjRequest.Message = ex.Message.ToString();
            }
            // The JSON stream is returned on both success and failure, and the caller tells them
            // apart by Status and Message.
            return CommonUtils.WriteJson(ObjRequest);
        }
        #endregion
       // INSERTASSESSMENTENTRY
        #region INSERTASSESSMENTENTRY
        public Stream INSERTASSESSMENTENTRY(DataContract.AssessmentEntry InputValues)
        {
            // Saves a whole assessment as one unit: a header insert, then one insert per detail
            // row in the submitted grid, all inside one TransactionScope. The helpers swallow
            // their own exceptions and set Status false on this shared object, so each call is
            // followed by a check that rethrows, and the outer catch then leaves the scope without
            // completing it.
            DataContract.AssessmentEntry_DC ObjAssessMentForm = new DataContract.AssessmentEntry_DC();

            ObjAssessMentForm.lstAssessMent = new List<DataContract.AssessmentEntry_DC>();

            try
            {
                // Connections opened inside this using block enlist in the ambient transaction, so
                // if the block is left before scope.Complete, every insert from this request is
                // rolled back together.
                using (TransactionScope scope = new TransactionScope())
                {

                    // Testtype entries

                    DataSet ds = new DataSet();
                    // The header insert passes no test codes, only client, module, version, date,
                    // creator, player and a status of 1. Its result set is read into ds but not
                    // used.
                    using (SqlConnection sqlconn = new SqlConnection(Connectionstring))
                    {
                        sqlconn.Open();
                        SqlCommand sqlcmd = new SqlCommand("AGAPT_ASSESSMENTENTRY_INSERT", sqlconn);
                        sqlcmd.CommandType = CommandType.StoredProcedure;
                        sqlcmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = InputValues.Clientcode;
                        sqlcmd.Parameters.Add("@MODULECODE", SqlDbType.NVarChar).Value = InputValues.Module;
                        // Takes the Version of the first grid entry unless it is an empty string,
                        // and then takes the second entry's. For example, versions "" and "3" send
                        // 3. The grid must hold at least one entry, and at least two when the
                        // first version is empty, or indexing throws before any insert runs.
                        sqlcmd.Parameters.Add("@VERSION", SqlDbType.Int).Value = InputValues.AssessmentTestTypeGridDetails[0].Version == string.Empty ? InputValues.AssessmentTestTypeGridDetails[1].Version : InputValues.AssessmentTestTypeGridDetails[0].Version;
                        sqlcmd.Parameters.Add("@ASSESSMENTENTRYDATE", SqlDbType.Date).Value = InputValues.Assessmententrydate;
                        sqlcmd.Parameters.Add("@CREATEDBY", SqlDbType.VarChar).Value = InputValues.Createdby;
                        sqlcmd.Parameters.Add("@PLAYERCODE", SqlDbType.VarChar).Value = InputValues.Player;
                        // The string "1" is given to an Int parameter, and the provider converts
                        // it when the command executes.
                        sqlcmd.Parameters.Add("@STATUS", SqlDbType.Int).Value = "1";

                        SqlDataAdapter dakh = new SqlDataAdapter(sqlcmd);
                        dakh.Fill(ds);
                        sqlconn.Close();
                    }

                    // Each grid entry is routed by the first detail list that is non-null and
                    // non-empty, in this order: ROM, special, MMT, GAIT, posture, SC, coaching.
                    // Only that one kind is saved for the entry, and an entry whose lists are all
                    // empty adds no rows.
                    foreach (var Testtypeentry in InputValues.AssessmentTestTypeGridDetails)
                    {
                        // Rom entries
                        if (Testtypeentry.AssessmentTestTypeROMDetails != null && Testtypeentry.AssessmentTestTypeROMDetails.Count > 0)
                        {
                            foreach (var Rom in Testtypeentry.AssessmentTestTypeROMDetails)
                            {
                                // Every helper receives the entry's Test as the assessment test
                                // code, the detail row's own Testcode as the test type code, and
                                // the entry's Version rather than the header version chosen above.
                                INSERTROMTESTASSESSMENTTESTTYPES(InputValues, ObjAssessMentForm, Testtypeentry.Test, Rom.Testcode, (Rom), Testtypeentry.Version);
                                // This check turns a helper's reported failure back into an
                                // exception so that the TransactionScope is abandoned and the loop
                                // stops at the first failed row.
                                if (ObjAssessMentForm.Status == false) throw new Exception(ObjAssessMentForm.Message);
                            }
                        }
                        else if (Testtypeentry.AssessmentTestTypeSPECIALDetails != null && Testtypeentry.AssessmentTestTypeSPECIALDetails.Count > 0)
                        {
                            foreach (var SpecialTest in Testtypeentry.AssessmentTestTypeSPECIALDetails)
                            {
                                INSERTTESTSPECIALASSESSMENTTESTTYPES(InputValues, ObjAssessMentForm, Testtypeentry.Test, SpecialTest.Testcode, (SpecialTest), Testtypeentry.Version);
                                if (ObjAssessMentForm.Status == false) throw new Exception(ObjAssessMentForm.Message);
                            }
                        }
                        else if (Testtypeentry.AssessmentTestTypeMMTDetails != null && Testtypeentry.AssessmentTestTypeMMTDetails.Count > 0)
                        {
                            foreach (var MMTTest in Testtypeentry.AssessmentTestTypeMMTDetails)
                            {
                                INSERTTESTMMTASSESSMENTTESTTYPES(InputValues, ObjAssessMentForm, Testtypeentry.Test, MMTTest.Testcode, (MMTTest), Testtypeentry.Version);
                                if (ObjAssessMentForm.Status == false) throw new Exception(ObjAssessMentForm.Message);
                            }
                        }
                        else if (Testtypeentry.AssessmentTestTypeGAITDetails != null && Testtypeentry.AssessmentTestTypeGAITDetails.Count > 0)
                        {
                            foreach (var GAITTest in Testtypeentry.AssessmentTestTypeGAITDetails)
                            {
                                INSERTTESTGAITASSESSMENTTESTTYPES(InputValues, ObjAssessMentForm, Testtypeentry.Test, GAITTest.Testcode, (GAITTest), Testtypeentry.Version);
                                if (ObjAssessMentForm.Status == false) throw new Exception(ObjAssessMentForm.Message);
                            }
                        }
                        else if (Testtypeentry.AssessmentTestTypePOSTUREDetails != null && Testtypeentry.AssessmentTestTypePOSTUREDetails.Count > 0)
                        {
                            foreach (var PostureTest in Testtypeentry.AssessmentTestTypePOSTUREDetails)
                            {
                                INSERTTESTPOSTUREASSESSMENTTESTTYPES(InputValues, ObjAssessMentForm, Testtypeentry.Test, PostureTest.Testcode, (PostureTest), Testtypeentry.Version);
                                if (ObjAssessMentForm.Status == false) throw new Exception(ObjAssessMentForm.Message);
                            }
                        }
                        else if (Testtypeentry.AssessmentTestTypeSCDetails != null && Testtypeentry.AssessmentTestTypeSCDetails.Count > 0)
                        {
                            foreach (var SCTest in Testtypeentry.AssessmentTestTypeSCDetails)
                            {
                                INSERTTESTSCASSESSMENTTESTTYPES(InputValues, ObjAssessMentForm, Testtypeentry.Test, SCTest.Testcode, (SCTest), Testtypeentry.Version);
                                if (ObjAssessMentForm.Status == false) throw new Exception(ObjAssessMentForm.Message);
                            }
                        }
                        else if (Testtypeentry.AssessmentTestTypeCOACHINGDetails != null && Testtypeentry.AssessmentTestTypeCOACHINGDetails.Count > 0)
                        {
                            foreach (var COACHINGDES in Testtypeentry.AssessmentTestTypeCOACHINGDetails)
                            {
                                // A coaching row is saved only when its description list has at
                                // least one item, and the first item's Testcode becomes the test
                                // type code.
                                if (COACHINGDES.lstTestCoachingDESCRIPTION.Count > 0)
                                    INSERTTESTCOACHINGDESASSESSMENTTESTTYPES(InputValues, ObjAssessMentForm, Testtypeentry.Test, COACHINGDES.lstTestCoachingDESCRIPTION[0].Testcode, (COACHINGDES), Testtypeentry.Version);
                                // The status check is guarded the same way because when no call is
                                // made, Status still holds the result of an earlier helper and has
                                // no bearing on this row.
                                if (COACHINGDES.lstTestCoachingDESCRIPTION.Count > 0 && ObjAssessMentForm.Status == false) throw new Exception(ObjAssessMentForm.Message);
                            }
                        }
                    }

                    // Complete is reached only when every helper succeeded, and the commit happens
                    // when the scope is disposed at the end of the using block.
                    scope.Complete();
                    // Message is not reset here, so a successful save returns the last helper's
                    // success text, or no message if no detail rows were saved.
                    ObjAssessMentForm.Status = true;

                }

            }


            catch (Exception ex)
            {
                // Any exception here, whether thrown directly or rethrown from a helper's failure,
                // replaces Status and Message with the error.
                ObjAssessMentForm.Status = false;
                ObjAssessMentForm.Message = ex.Message.ToString();


            }
            return CommonUtils.WriteJson(ObjAssessMentForm);


        }
    
        /// <summary>
        /// Saves one coaching description row. An ignored row is still inserted with its
        /// description blanked and the IGNORED flag set, and only a row that is not ignored goes on
        /// to INSERTKEYFINDINGS. Failures are reported through AssessMentForm instead of being
        /// thrown.
        /// </summary>
        private void INSERTTESTCOACHINGDESASSESSMENTTESTTYPES(DataContract.AssessmentEntry Assessmententry, DataContract.AssessmentEntry_DC AssessMentForm, string Testcode, string TestTypecode, DataContract.TestCoachingDes InputValues, string Version)
        {
            try
            {
                // Clearing Testcode changes the caller's object as well, because InputValues is
                // the same instance that sits in the request grid.
                if (InputValues.isIgnored == true)
                {
                    InputValues.Testcode = "";
                }
                
                DataSet ds = new DataSet();
                using (SqlConnection sqlconn = new SqlConnection(Connectionstring))
                {
                    sqlconn.Open();
                    SqlCommand sqlcmd = new SqlCommand("AGAPT_ASSESSMENTENTRY_INSERT", sqlconn);
                    sqlcmd.CommandType = CommandType.StoredProcedure;
                    sqlcmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Assessmententry.Clientcode;
                    sqlcmd.Parameters.Add("@MODULECODE", SqlDbType.NVarChar).Value = Assessmententry.Module;
                    sqlcmd.Parameters.Add("@ASSESSMENTENTRYCODE", SqlDbType.NVarChar).Value = Assessmententry.Assessmententrycode;
                    sqlcmd.Parameters.Add("@ASSESSMENTCODE", SqlDbType.NVarChar).Value = Assessmententry.Assessment;
                    sqlcmd.Parameters.Add("@ASSESSMENTTESTCODE", SqlDbType.NVarChar).Value = Testcode;
                    sqlcmd.Parameters.Add("@ASSESSMENTTESTTYPECODE", SqlDbType.NVarChar).Value = TestTypecode;
                    sqlcmd.Parameters.Add("@VERSION", SqlDbType.Int).Value = Version;
                    sqlcmd.Parameters.Add("@PLAYERCODE", SqlDbType.NVarChar).Value = Assessmententry.Player;
                    sqlcmd.Parameters.Add("@ASSESSMENTENTRYDATE", SqlDbType.Date).Value = Assessmententry.Assessmententrydate;
                    sqlcmd.Parameters.Add("@REMARKS", SqlDbType.NVarChar).Value = InputValues.Remarks;
                    // The row's Testcode, not a separate text field, is what goes into
                    // @DESCRIPTION, so an ignored row stores an empty description.
                    sqlcmd.Parameters.Add("@DESCRIPTION", SqlDbType.NVarChar).Value = InputValues.Testcode;
                    sqlcmd.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = Assessmententry.Createdby;
                    sqlcmd.Parameters.Add("@MODIFIEDBY", SqlDbType.NVarChar).Value = Assessmententry.Modifiedby;
                    sqlcmd.Parameters.Add("@IGNORED", SqlDbType.NVarChar).Value = InputValues.isIgnored;
                    SqlDataAdapter dakh = new SqlDataAdapter(sqlcmd);
                    // The procedure's first result set is expected to return the new row's entry
                    // code and test type code, which the key findings call below reads.
                    dakh.Fill(ds);
                    sqlconn.Close();                  

                    // Key findings are keyed by the codes the procedure just returned, not by the
                    // incoming ones. An empty first result set makes Rows[0] throw, and the catch
                    // block reports that as a failure.
                    if (InputValues.isIgnored != true)
                    {
                        INSERTKEYFINDINGS(Assessmententry, ds.Tables[0].Rows[0]["ASSESSMENTENTRYCODE"].ToString(), ds.Tables[0].Rows[0]["ASSESSMENTTESTTYPECODE"].ToString());
                    }

                    // Both values are overwritten on every successful call, so the caller only
                    // ever sees the outcome of the most recent row.
                    AssessMentForm.Status = true;
                    AssessMentForm.Message = "The Assessment has been saved successfully";

                }
            }
            catch (Exception ex)
            {
                // The exception is turned into Status false here, and the calling loop must check
                // it and rethrow for the transaction to be rolled back.
                AssessMentForm.Status = false;
                AssessMentForm.Message = ex.Message.ToString();
            }




        }

        /// <summary>
        /// Saves one SC test row, which holds units, nine left, right and central numeric triplets,
        /// remarks and an inference. It follows the same ignore, insert, key findings and status
        /// pattern as the coaching helper.
        /// </summary>
        private void INSERTTESTSCASSESSMENTTESTTYPES(DataContract.AssessmentEntry Assessmententry, DataContract.AssessmentEntry_DC AssessMentForm, string Testcode, string TestTypecode, DataContract.TestSC InputValues, string Version)
        {
            try
            {
                if (InputValues.isIgnored == true)
                {
                    // An ignored row has all 27 measurements set to zero before insert, so the
                    // stored row keeps its place with neutral values instead of whatever the
                    // client sent.
                    InputValues.Left1 = InputValues.Left2 = InputValues.Left3 = InputValues.Left4 = InputValues.Left5 =
                    InputValues.Left6 = InputValues.Left7 = InputValues.Left8 = InputValues.Left9 = 0;
                    InputValues.Right1 = InputValues.Right2 = InputValues.Right3 = InputValues.Right4 = InputValues.Right5 =
                    InputValues.Right6 = InputValues.Right7 = InputValues.Right8 = InputValues.Right9 = 0;
                    InputValues.Central1 = InputValues.Central2 = InputValues.Central3 = InputValues.Central4 = InputValues.Central5 =
                    InputValues.Central6 = InputValues.Central7 = InputValues.Central8 = InputValues.Central9 = 0;
                    // The inference is blanked too, but Units and Remarks are sent as they arrived
                    // even for an ignored row.
                    InputValues.Inference = "";
                }
                DataSet ds = new DataSet();
                using (SqlConnection sqlconn = new SqlConnection(Connectionstring))
                {
                    sqlconn.Open();
                    SqlCommand sqlcmd = new SqlCommand("AGAPT_ASSESSMENTENTRY_INSERT", sqlconn);
                    sqlcmd.CommandType = CommandType.StoredProcedure;
                    sqlcmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Assessmententry.Clientcode;
                    sqlcmd.Parameters.Add("@MODULECODE", SqlDbType.NVarChar).Value = Assessmententry.Module;

                    sqlcmd.Parameters.Add("@ASSESSMENTENTRYCODE", SqlDbType.NVarChar).Value = Assessmententry.Assessmententrycode;
                    sqlcmd.Parameters.Add("@ASSESSMENTCODE", SqlDbType.NVarChar).Value = Assessmententry.Assessment;
                    sqlcmd.Parameters.Add("@ASSESSMENTTESTCODE", SqlDbType.NVarChar).Value = Testcode;
                    sqlcmd.Parameters.Add("@ASSESSMENTTESTTYPECODE", SqlDbType.NVarChar).Value = TestTypecode;
                    sqlcmd.Parameters.Add("@VERSION", SqlDbType.Int).Value = Version;
                    sqlcmd.Parameters.Add("@PLAYERCODE", SqlDbType.NVarChar).Value = Assessmententry.Player;
                    sqlcmd.Parameters.Add("@ASSESSMENTENTRYDATE", SqlDbType.Date).Value = Assessmententry.Assessmententrydate;

                    // Each numbered position n sends LEFTn, RIGHTn and CENTRALn as Decimal
                    // parameters. For example, position 3 maps Left3, Right3 and Central3.
                    sqlcmd.Parameters.Add("@UNITS", SqlDbType.NVarChar).Value = InputValues.Units;
                    sqlcmd.Parameters.Add("@LEFT1", SqlDbType.Decimal).Value = InputValues.Left1;
                    sqlcmd.Parameters.Add("@RIGHT1", SqlDbType.Decimal).Value = InputValues.Right1;
                    sqlcmd.Parameters.Add("@CENTRAL1", SqlDbType.Decimal).Value = InputValues.Central1;

                    sqlcmd.Parameters.Add("@LEFT2", SqlDbType.Decimal).Value = InputValues.Left2;
                    sqlcmd.Parameters.Add("@RIGHT2", SqlDbType.Decimal).Value = InputValues.Right2;
                    sqlcmd.Parameters.Add("@CENTRAL2", SqlDbType.Decimal).Value = InputValues.Central2;

                    sqlcmd.Parameters.Add("@LEFT3", SqlDbType.Decimal).Value = InputValues.Left3;
                    sqlcmd.Parameters.Add("@RIGHT3", SqlDbType.Decimal).Value = InputValues.Right3;
                    sqlcmd.Parameters.Add("@CENTRAL3", SqlDbType.Decimal).Value = InputValues.Central3;

                    sqlcmd.Parameters.Add("@LEFT4", SqlDbType.Decimal).Value = InputValues.Left4;
                    sqlcmd.Parameters.Add("@RIGHT4", SqlDbType.Decimal).Value = InputValues.Right4;
                    sqlcmd.Parameters.Add("@CENTRAL4", SqlDbType.Decimal).Value = InputValues.Central4;

                    sqlcmd.Parameters.Add("@LEFT5", SqlDbType.Decimal).Value = InputValues.Left5;
                    sqlcmd.Parameters.Add("@RIGHT5", SqlDbType.Decimal).Value = InputValues.Right5;
                    sqlcmd.Parameters.Add("@CENTRAL5", SqlDbType.Decimal).Value = InputValues.Central5;

                    sqlcmd.Parameters.Add("@LEFT6", SqlDbType.Decimal).Value = InputValues.Left6;
                    sqlcmd.Parameters.Add("@RIGHT6", SqlDbType.Decimal).Value = InputValues.Right6;
                    sqlcmd.Parameters.Add("@CENTRAL6", SqlDbType.Decimal).Value = InputValues.Central6;

                    sqlcmd.Parameters.Add("@LEFT7", SqlDbType.Decimal).Value = InputValues.Left7;
                    sqlcmd.Parameters.Add("@RIGHT7", SqlDbType.Decimal).Value = InputValues.Right7;
                    sqlcmd.Parameters.Add("@CENTRAL7", SqlDbType.Decimal).Value = InputValues.Central7;

                    sqlcmd.Parameters.Add("@LEFT8", SqlDbType.Decimal).Value = InputValues.Left8;
                    sqlcmd.Parameters.Add("@RIGHT8", SqlDbType.Decimal).Value = InputValues.Right8;
                    sqlcmd.Parameters.Add("@CENTRAL8", SqlDbType.Decimal).Value = InputValues.Central8;

                    sqlcmd.Parameters.Add("@LEFT9", SqlDbType.Decimal).Value = InputValues.Left9;
                    sqlcmd.Parameters.Add("@RIGHT9", SqlDbType.Decimal).Value = InputValues.Right9;
                    sqlcmd.Parameters.Add("@CENTRAL9", SqlDbType.Decimal).Value = InputValues.Central9;

                    sqlcmd.Parameters.Add("@REMARKS", SqlDbType.NVarChar).Value = InputValues.Remarks;
                    sqlcmd.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = Assessmententry.Createdby;
                    sqlcmd.Parameters.Add("@MODIFIEDBY", SqlDbType.NVarChar).Value = Assessmententry.Modifiedby;
                    sqlcmd.Parameters.Add("@INFERENCE", SqlDbType.NVarChar).Value = InputValues.Inference;
                    // The boolean ignore flag is passed through an NVarChar parameter, and the
                    // provider converts it when the command executes.
                    sqlcmd.Parameters.Add("@IGNORED", SqlDbType.NVarChar).Value = InputValues.isIgnored;

                    SqlDataAdapter dakh = new SqlDataAdapter(sqlcmd);
                    dakh.Fill(ds);
                    sqlconn.Close();

                    // As in the other helpers, key findings are written only for rows that are not
                    // ignored, using the codes returned by the insert.
                    if (InputValues.isIgnored != true)
                    {
                        INSERTKEYFINDINGS(Assessmententry, ds.Tables[0].Rows[0]["ASSESSMENTENTRYCODE"].ToString(), ds.Tables[0].Rows[0]["ASSESSMENTTESTTYPECODE"].ToString());
                    }

                    // A success here is what lets the caller's Status check pass for this row.
                    AssessMentForm.Status = true;
                    AssessMentForm.Message = "The Assessment has been saved successfully";
                }
            }
            catch (Exception ex)
            {
                // Any failure, including a missing first result set, is reported through the
                // shared form object instead of being thrown.
                AssessMentForm.Status = false;
                AssessMentForm.Message = ex.Message.ToString();
            }




        }
 
        /// <summary>
        /// Saves one posture test row, where the left, right and centre results, the values and the
        /// inference are all text. It follows the same ignore, insert, key findings and status
        /// pattern as the other helpers.
        /// </summary>
        private void INSERTTESTPOSTUREASSESSMENTTESTTYPES(DataContract.AssessmentEntry Assessmententry, DataContract.AssessmentEntry_DC AssessMentForm, string Testcode, string TestTypecode, DataContract.TestPosture InputValues, string Version)
        {
            try
            {
                if (InputValues.isIgnored == true)
                {
                    // For an ignored row the three results, the inference and the values are
                    // blanked, while Remarks is kept as sent.
                    InputValues.ResultLeft = "" ;
                    InputValues.ResultRight = "";
                    InputValues.ResultCenter = "";
                    InputValues.Inference = "";
                    InputValues.Values = "";
                }

                DataSet ds = new DataSet();
                using (SqlConnection sqlconn = new SqlConnection(Connectionstring))
                {
                    sqlconn.Open();
                    SqlCommand sqlcmd = new SqlCommand("AGAPT_ASSESSMENTENTRY_INSERT", sqlconn);
                    sqlcmd.CommandType = CommandType.StoredProcedure;
                    sqlcmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Assessmententry.Clientcode;
                    sqlcmd.Parameters.Add("@MODULECODE", SqlDbType.NVarChar).Value = Assessmententry.Module;
                    sqlcmd.Parameters.Add("@ASSESSMENTENTRYCODE", SqlDbType.NVarChar).Value = Assessmententry.Assessmententrycode;
                    sqlcmd.Parameters.Add("@ASSESSMENTCODE", SqlDbType.NVarChar).Value = Assessmententry.Assessment;
                    sqlcmd.Parameters.Add("@ASSESSMENTTESTCODE", SqlDbType.NVarChar).Value = Testcode;
                    sqlcmd.Parameters.Add("@ASSESSMENTTESTTYPECODE", SqlDbType.NVarChar).Value = TestTypecode;
                    sqlcmd.Parameters.Add("@VERSION", SqlDbType.Int).Value = Version;
                    sqlcmd.Parameters.Add("@PLAYERCODE", SqlDbType.NVarChar).Value = Assessmententry.Player;
                    sqlcmd.Parameters.Add("@ASSESSMENTENTRYDATE", SqlDbType.Date).Value = Assessmententry.Assessmententrydate;
                    // Unlike the SC helper, posture results go to the unnumbered LEFT, RIGHT and
                    // CENTRAL parameters as NVarChar, and Values is sent as @VALUE.
                    sqlcmd.Parameters.Add("@LEFT", SqlDbType.NVarChar).Value = InputValues.ResultLeft;
                    sqlcmd.Parameters.Add("@RIGHT", SqlDbType.NVarChar).Value = InputValues.ResultRight;
                    sqlcmd.Parameters.Add("@CENTRAL", SqlDbType.NVarChar).Value = InputValues.ResultCenter;
                    sqlcmd.Parameters.Add("@REMARKS", SqlDbType.NVarChar).Value = InputValues.Remarks;
                    sqlcmd.Parameters.Add("@VALUE", SqlDbType.NVarChar).Value = InputValues.Values;
                    sqlcmd.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = Assessmententry.Createdby;
                    sqlcmd.Parameters.Add("@MODIFIEDBY", SqlDbType.NVarChar).Value = Assessmententry.Modifiedby;
                    sqlcmd.Parameters.Add("@INFERENCE", SqlDbType.NVarChar).Value = InputValues.Inference;
                    sqlcmd.Parameters.Add("@IGNORED", SqlDbType.NVarChar).Value = InputValues.isIgnored;

                    SqlDataAdapter dakh = new SqlDataAdapter(sqlcmd);
                    dakh.Fill(ds);
                    sqlconn.Close();

                    // The codes the procedure returns in its first row decide which entry and test
                    // type the key findings are linked to.
                    if (InputValues.isIgnored != true)
                    {
                        INSERTKEYFINDINGS(Assessmententry, ds.Tables[0].Rows[0]["ASSESSMENTENTRYCODE"].ToString(), ds.Tables[0].Rows[0]["ASSESSMENTTESTTYPECODE"].ToString());
                    }
                             
                    AssessMentForm.Status = true;
                    AssessMentForm.Message = "The Assessment has been saved successfully";
                }
            }
            catch (Exception ex)
            {
                // The caller's loop reads this Status right after the call and throws, so the
                // whole assessment is rolled back.
                AssessMentForm.Status = false;
                AssessMentForm.Message = ex.Message.ToString();
            }




        }
        #endregion


        #endregion

    }
}
