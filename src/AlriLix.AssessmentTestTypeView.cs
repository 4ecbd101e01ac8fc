/*
 * Loads every test recorded for one assessment (client, module, assessment code, date and creator)
 * and returns them as one JSON-ready data contract that also carries HTML table markup for the
 * client. ASSESSMENTTESTBASEDTESTTYPEVIEW runs one stored procedure to list the assessment's
 * tests. For each test that has a screen code, it runs a second procedure and copies that
 * procedure's three result tables (per-player values, column headings and players) into the list
 * set chosen by the screen code. After each such test it appends markup from a matching
 * Templetecreate builder to a per-screen-code StringBuilder. The two builders shown escape the
 * test code with AngularStringLiteral and HTML-encode the test name before splicing them into
 * AngularJS markup. Any exception stops the work and is reported through Status and Message
 * instead of being thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;
using System.Text;
using System.Data.SqlClient;
using System.Data;
using System.Data.OleDb;
using System.Web.Script.Serialization;
using System.IO;
using System.Net.Mail;
using System.Web;
using System.Web.Configuration;
using System.Security.Cryptography;
using System.Reflection;

namespace ALRILIX
{
    public partial class AlriLix : ALRILIX.IAlriLix
    {
        /// <summary>
        /// From the first procedure's DataSet only two tables are read. Table 1 supplies one row
        /// per test. Row 0 of table 2 supplies the VERSION that every test is given. Table 0 is
        /// never read here, so the procedure must return at least three result sets. The response
        /// object is always returned, and callers must check Status to tell success from failure.
        /// </summary>
        public Stream ASSESSMENTTESTBASEDTESTTYPEVIEW(ALRILIX.DataContract.AssessmentTestBasisView_DC InputValues)
        {
            // Built outside the try, and the grid list is allocated before any database work, so
            // even a failed response carries a non-null, possibly empty, grid list.
            ALRILIX.DataContract.AssessmentTestBasisView_DC oAssessmentTestDetails_DC = new ALRILIX.DataContract.AssessmentTestBasisView_DC();
            oAssessmentTestDetails_DC.AssessmentTestTypeGridDetails = new List<ALRILIX.DataContract.AssessmentTestBasis_AssessmentEntryTestTypeGridDetails>();
            try
            {
               
                // There is one builder per screen-code branch, and each lives for the whole loop.
                // A second test with the same screen code therefore appends a second accordion
                // block after the first instead of replacing it. For example, two ROM tests leave
                // two blocks in sbROM, in table order.
                StringBuilder sbROM = new StringBuilder();
                StringBuilder sbST = new StringBuilder();
                StringBuilder sbMMT = new StringBuilder();
                StringBuilder sbGAINT = new StringBuilder();
                StringBuilder sbPOSTURE = new StringBuilder();
                StringBuilder sbSC = new StringBuilder();
                StringBuilder sbCOACHING = new StringBuilder();
                
              
                // Cleared again for every test row below, so a row without a screen code can never
                // reuse the previous row's branch.
                string sType = string.Empty;
                // Starts at "1" and is changed only in the ASTT006 branch. Because it is declared
                // outside the loop, a value computed there is also what every later test receives,
                // whatever its screen code.
                string MaxTrials = string.Empty;
                MaxTrials = "1";
                // The using block disposes this connection even when Fill or the row loop throws.
                // Control then goes straight to the catch below.
                using (SqlConnection Conn = new SqlConnection(Connectionstring))
                {
                    SqlCommand myCommand = new SqlCommand("SELNORIX_ASSESSMENTBASEDTEST_VIEW", Conn);
                    SqlDataAdapter myAdapter = new SqlDataAdapter(myCommand);
                    Conn.Open();

                    // Parameters are added after Open. That order is acceptable because nothing
                    // runs until Fill.
                    myCommand.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = InputValues.Clientcode;
                    myCommand.Parameters.Add("@MODULECODE", SqlDbType.NVarChar).Value = InputValues.Module;
                    myCommand.Parameters.Add("@ASSESSMENTCODE", SqlDbType.NVarChar).Value = InputValues.Assessmentcode;
                    // Sent as SqlDbType.Date, so any time part of Entrydate is dropped before the
                    // procedure sees it.
                    myCommand.Parameters.Add("@ASSESSMENTDATE", SqlDbType.Date).Value = InputValues.Entrydate;
                    myCommand.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = InputValues.Createdby;

                    myCommand.CommandType = CommandType.StoredProcedure;
                    DataSet oDataset = new DataSet();
                    // Fill runs the procedure, and each result set it returns becomes Tables[0],
                    // Tables[1] and so on, in the order the procedure emits them.
                    myAdapter.Fill(oDataset);
                    // Closed before the loop, so each per-test query below opens its own
                    // connection and at most one of these connections is open at a time.
                    Conn.Close();
                    if (oDataset != null)
                    {

                        // Every screen-code list is allocated here, before any row is read. A
                        // successful response therefore has empty rather than null lists for test
                        // kinds that did not occur. If the first query fails, these lists are
                        // never created.
                        oAssessmentTestDetails_DC.AssessmentTestTypeSCDetails = new List<ALRILIX.DataContract.AssessmentTestBasis_TestSC>();
                        oAssessmentTestDetails_DC.lstAssessmentTestBasisSC_PlayerDetails = new List<ALRILIX.DataContract.AssessmentTestPlayerDetails_Column>();
                        oAssessmentTestDetails_DC.lstAssessmentTestBasisSC_Column = new List<ALRILIX.DataContract.AssessmentTestBasis_Column>();
                        oAssessmentTestDetails_DC.AssessmentTestTypeROMDetails = new List<ALRILIX.DataContract.AssessmentTestBasis_TestROM>();
                        oAssessmentTestDetails_DC.lstAssessmentTestBasisROM_Column = new List<ALRILIX.DataContract.AssessmentTestBasis_Column>();
                        oAssessmentTestDetails_DC.lstAssessmentTestBasisROM_PlayerDetails = new List<ALRILIX.DataContract.AssessmentTestPlayerDetails_Column>();
                        oAssessmentTestDetails_DC.AssessmentTestTypeSPECIALDetails = new List<DataContract.AssessmentTestBasis_TestSpecial>();
                        oAssessmentTestDetails_DC.lstAssessmentTestBasisSPECIAL_Column = new List<ALRILIX.DataContract.AssessmentTestBasis_Column>();
                        oAssessmentTestDetails_DC.lstAssessmentTestBasisSPECIAL_PlayerDetails = new List<ALRILIX.DataContract.AssessmentTestPlayerDetails_Column>();
                        oAssessmentTestDetails_DC.AssessmentTestTypeMMTDetails = new List<DataContract.AssessmentTestBasis_TestMMT>();
                        oAssessmentTestDetails_DC.lstAssessmentTestBasisMMT_Column = new List<ALRILIX.DataContract.AssessmentTestBasis_Column>();
                        oAssessmentTestDetails_DC.lstAssessmentTestBasisMMT_PlayerDetails = new List<ALRILIX.DataContract.AssessmentTestPlayerDetails_Column>();
                        oAssessmentTestDetails_DC.AssessmentTestTypeGAITDetails = new List<DataContract.AssessmentTestBasis_TestGait>();
                        oAssessmentTestDetails_DC.lstAssessmentTestBasisGAIT_Column = new List<ALRILIX.DataContract.AssessmentTestBasis_Column>();
                        oAssessmentTestDetails_DC.lstAssessmentTestBasisGAIT_PlayerDetails = new List<ALRILIX.DataContract.AssessmentTestPlayerDetails_Column>();
                        oAssessmentTestDetails_DC.AssessmentTestTypePOSTUREDetails = new List<DataContract.AssessmentTestBasis_TestPosture>();
                        oAssessmentTestDetails_DC.lstAssessmentTestBasisPOSTURE_Column = new List<ALRILIX.DataContract.AssessmentTestBasis_Column>();
                        oAssessmentTestDetails_DC.lstAssessmentTestBasisPOSTURE_PlayerDetails = new List<ALRILIX.DataContract.AssessmentTestPlayerDetails_Column>();
                        oAssessmentTestDetails_DC.AssessmentTestTypeCOACHINGDetails = new List<DataContract.AssessmentTestBasis_TestCoachingDes>();
                        oAssessmentTestDetails_DC.lstAssessmentTestBasisCOACHING_Column = new List<ALRILIX.DataContract.AssessmentTestBasis_Column>();
                        oAssessmentTestDetails_DC.lstAssessmentTestBasisCOACHING_PlayerDetails = new List<ALRILIX.DataContract.AssessmentTestPlayerDetails_Column>();

                        // One iteration per test. A missing table 1 throws
                        // IndexOutOfRangeException, which the catch below turns into Status false.
                        foreach (DataRow row in oDataset.Tables[1].Rows)
                        {
                            ALRILIX.DataContract.AssessmentTestBasis_AssessmentEntryTestTypeGridDetails oAssessmentTestDetails_Grid_DC = new ALRILIX.DataContract.AssessmentTestBasis_AssessmentEntryTestTypeGridDetails();
                            oAssessmentTestDetails_Grid_DC.Clientcode = row["CLIENTCODE"].ToString();
                            oAssessmentTestDetails_Grid_DC.Test = row["TESTCODE"].ToString();
                            oAssessmentTestDetails_Grid_DC.TestName = row["TESTNAME"].ToString();
                            // The same version is used for every test, taken from row 0 of table 2
                            // rather than from the current row. int.Parse followed by ToString
                            // normalises the text, so "007" becomes "7". An empty value, including
                            // DBNull, which gives "", a non-integer, or a table 2 with no rows
                            // throws and fails the whole call.
                            oAssessmentTestDetails_Grid_DC.Version = int.Parse(oDataset.Tables[2].Rows[0]["VERSION"].ToString()).ToString();
                            // The grid entry is added before the screen-code check, so a test with
                            // no screen code still appears in the grid but gets no detail lists or
                            // markup.
                            oAssessmentTestDetails_DC.AssessmentTestTypeGridDetails.Add(oAssessmentTestDetails_Grid_DC);

                            sType = string.Empty;
                            // DBNull.ToString() returns an empty string, so a NULL SCREENCODE
                            // takes this skip path just like an empty one.
                            if (!string.IsNullOrEmpty(row["SCREENCODE"].ToString()))
                            {
                                sType = row["SCREENCODE"].ToString();
                                string Testcode = row["TESTCODE"].ToString();
                                // Recomputed with the same parse, so it always equals the Version
                                // stored on the grid entry above.
                                string Version = int.Parse(oDataset.Tables[2].Rows[0]["VERSION"].ToString()).ToString();
                                string Testname = row["TESTNAME"].ToString();

                                // Opens a separate connection and round trip for each test that
                                // has a screen code. Ten such tests mean eleven procedure calls in
                                // total.
                                using (SqlConnection myConnection = new SqlConnection(Connectionstring))
                                {
                                    SqlCommand myCommand1 = new SqlCommand("SELNORIX_ASSESSMENTENTRYTESTBASIS_VIEW", myConnection);
                                    SqlDataAdapter myAdapter1 = new SqlDataAdapter(myCommand1);
                                    myConnection.Open();

                                    myCommand1.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = InputValues.Clientcode;
                                    // sType, the screen code, selects which kind of data the
                                    // second procedure returns. SAVEDDATA is always "YES" in this
                                    // path.
                                    myCommand1.Parameters.Add("@SCREENTESTCODE", SqlDbType.NVarChar).Value = sType;
                                    myCommand1.Parameters.Add("@SAVEDDATA", SqlDbType.NVarChar).Value = "YES";
                                    myCommand1.Parameters.Add("@ASSESSMENTCODE", SqlDbType.NVarChar).Value = InputValues.Assessmentcode;
                                    myCommand1.Parameters.Add("@MODULECODE", SqlDbType.NVarChar).Value = InputValues.Module;
                                    myCommand1.Parameters.Add("@ASSESSMENTTESTCODE", SqlDbType.NVarChar).Value = Testcode;
                                    // Passed as NVarChar text, not as a number, even though it was
                                    // parsed as an integer above.
                                    myCommand1.Parameters.Add("@VERSION", SqlDbType.NVarChar).Value = Version;
                                    myCommand1.Parameters.Add("@ASSESSMENTDATE", SqlDbType.Date).Value = InputValues.Entrydate;
                                    myCommand1.Parameters.Add("@USERCODE", SqlDbType.NVarChar).Value = InputValues.Createdby;
                                    myCommand1.CommandType = CommandType.StoredProcedure;
                                    DataSet Dts = new DataSet();
                                    // Every branch below reads three tables from this result: 0
                                    // holds per-player values, 1 holds column headings with SLNO,
                                    // and 2 holds the players. A result with fewer than three
                                    // tables throws as soon as a branch indexes it.
                                    myAdapter1.Fill(Dts);
                                    myConnection.Close();
                                    if (Dts != null)
                                    {
                                        // Equals here is ordinal and case-sensitive. A screen code
                                        // that matches no branch still costs the query above but
                                        // adds nothing to the response. Each branch stamps the
                                        // current Testcode on every object it creates, because the
                                        // markup filters these shared lists by Testcode to keep
                                        // several tests apart.
                                        if (sType.ToString().Equals("ASTT001"))
                                        {
                                            // Rows from table 0 must contain LEFT, RIGHT, CENTRAL,
                                            // PLAYERNAME, COLUMNNAME and PLAYERCODE. A missing
                                            // column throws ArgumentException.
                                            foreach (DataRow row1 in Dts.Tables[0].Rows)
                                            {
                                                ALRILIX.DataContract.AssessmentTestBasis_TestROM ROM_Details_DC = new ALRILIX.DataContract.AssessmentTestBasis_TestROM();
                                                ROM_Details_DC.Left = row1["LEFT"].ToString();
                                                ROM_Details_DC.Right = row1["RIGHT"].ToString();
                                                ROM_Details_DC.Center = row1["CENTRAL"].ToString();
                                                ROM_Details_DC.Playername = row1["PLAYERNAME"].ToString();
                                                ROM_Details_DC.Columnname = row1["COLUMNNAME"].ToString();
                                                ROM_Details_DC.Testcode = Testcode;
                                                ROM_Details_DC.Playercode = row1["PLAYERCODE"].ToString();
                                                oAssessmentTestDetails_DC.AssessmentTestTypeROMDetails.Add(ROM_Details_DC);

                                            }
                                            // Column headings for this test. Their order in the
                                            // list is the order the header cells are rendered in.
                                            foreach (DataRow row2 in Dts.Tables[1].Rows)
                                            {
                                                ALRILIX.DataContract.AssessmentTestBasis_Column Column_DC = new ALRILIX.DataContract.AssessmentTestBasis_Column();
                                                Column_DC.Testcode = Testcode;
                                                Column_DC.Columnname = row2["COLUMNNAME"].ToString();
                                                Column_DC.Slno = row2["SLNO"].ToString();
                                                oAssessmentTestDetails_DC.lstAssessmentTestBasisROM_Column.Add(Column_DC);
                                            }
                                            // One entry per player. Each entry becomes one tbody
                                            // group in the ROM markup.
                                            foreach (DataRow row3 in Dts.Tables[2].Rows)
                                            {
                                                ALRILIX.DataContract.AssessmentTestPlayerDetails_Column Player_DC = new ALRILIX.DataContract.AssessmentTestPlayerDetails_Column();
                                                Player_DC.PlayerCode = row3["PLAYERCODE"].ToString();
                                                Player_DC.Testcode = Testcode;
                                                Player_DC.PlayerName = row3["PLAYERNAME"].ToString();
                                                oAssessmentTestDetails_DC.lstAssessmentTestBasisROM_PlayerDetails.Add(Player_DC);
                                            }
                                            // Overwritten by each ROM test, so after the loop it
                                            // holds the name of the last ROM test only.
                                            oAssessmentTestDetails_DC.ROMTestname = Testname;
                                            // Appends this test's block, then stores the builder's
                                            // full text. After the loop, MaxtrialsROM holds every
                                            // ROM block, not just the last one.
                                            sbROM.Append(TempletecreateforTestBasisROM(sType, MaxTrials, Testcode, Testname));
                                            oAssessmentTestDetails_DC.MaxtrialsROM = sbROM.ToString();

                                        }
                                        else if (sType.ToString().Equals("ASTT002"))
                                        {
                                            // Same three-table layout and field set as the ROM
                                            // branch, written to the SPECIAL lists and rendered by
                                            // TempletecreateforTestBasisST.
                                            foreach (DataRow row1 in Dts.Tables[0].Rows)
                                            {
                                                ALRILIX.DataContract.AssessmentTestBasis_TestSpecial ST_Details_DC = new ALRILIX.DataContract.AssessmentTestBasis_TestSpecial();
                                                ST_Details_DC.Left = row1["LEFT"].ToString();
                                                ST_Details_DC.Right = row1["RIGHT"].ToString();
                                                ST_Details_DC.Center = row1["CENTRAL"].ToString();
                                                ST_Details_DC.Playername = row1["PLAYERNAME"].ToString();
                                                ST_Details_DC.Columnname = row1["COLUMNNAME"].ToString();
                                                ST_Details_DC.Testcode = Testcode;
                                                ST_Details_DC.Playercode = row1["PLAYERCODE"].ToString();
                                                oAssessmentTestDetails_DC.AssessmentTestTypeSPECIALDetails.Add(ST_Details_DC);

                                            }
                                            foreach (DataRow row2 in Dts.Tables[1].Rows)
                                            {
                                                ALRILIX.DataContract.AssessmentTestBasis_Column Column_DC = new ALRILIX.DataContract.AssessmentTestBasis_Column();
                                                Column_DC.Testcode = Testcode;
                                                Column_DC.Columnname = row2["COLUMNNAME"].ToString();
                                                Column_DC.Slno = row2["SLNO"].ToString();
                                                oAssessmentTestDetails_DC.lstAssessmentTestBasisSPECIAL_Column.Add(Column_DC);
                                            }
                                            foreach (DataRow row3 in Dts.Tables[2].Rows)
                                            {
                                                ALRILIX.DataContract.AssessmentTestPlayerDetails_Column Player_DC = new ALRILIX.DataContract.AssessmentTestPlayerDetails_Column();
                                                Player_DC.PlayerCode = row3["PLAYERCODE"].ToString();
                                                Player_DC.PlayerName = row3["PLAYERNAME"].ToString();
                                                Player_DC.Testcode = Testcode;
                                                oAssessmentTestDetails_DC.lstAssessmentTestBasisSPECIAL_PlayerDetails.Add(Player_DC);
                                            }
                                            oAssessmentTestDetails_DC.SPECIALTestname = Testname;
                                            sbST.Append(TempletecreateforTestBasisST(sType, MaxTrials, Testcode, Testname));
                                            oAssessmentTestDetails_DC.MaxtrialsST = sbST.ToString();

                                        }
                                        else if (sType.ToString().Equals("ASTT003"))
                                        {
                                            // Unlike the ROM and special branches, rows here need
                                            // no COLUMNNAME, and the middle value goes to a
                                            // property named Central.
                                            foreach (DataRow row1 in Dts.Tables[0].Rows)
                                            {
                                                ALRILIX.DataContract.AssessmentTestBasis_TestMMT ST_Details_DC = new ALRILIX.DataContract.AssessmentTestBasis_TestMMT();
                                                ST_Details_DC.Left = row1["LEFT"].ToString();
                                                ST_Details_DC.Right = row1["RIGHT"].ToString();
                                                ST_Details_DC.Central = row1["CENTRAL"].ToString();
                                                ST_Details_DC.Playername = row1["PLAYERNAME"].ToString();
                                                ST_Details_DC.Testcode = Testcode;
                                                ST_Details_DC.Playercode = row1["PLAYERCODE"].ToString();
                                                oAssessmentTestDetails_DC.AssessmentTestTypeMMTDetails.Add(ST_Details_DC);

                                            }
                                            foreach (DataRow row2 in Dts.Tables[1].Rows)
                                            {
                                                ALRILIX.DataContract.AssessmentTestBasis_Column Column_DC = new ALRILIX.DataContract.AssessmentTestBasis_Column();
                                                Column_DC.Testcode = Testcode;
                                                Column_DC.Columnname = row2["COLUMNNAME"].ToString();
                                                Column_DC.Slno = row2["SLNO"].ToString();
                                                oAssessmentTestDetails_DC.lstAssessmentTestBasisMMT_Column.Add(Column_DC);
                                            }
                                            foreach (DataRow row3 in Dts.Tables[2].Rows)
                                            {
                                                ALRILIX.DataContract.AssessmentTestPlayerDetails_Column Player_DC = new ALRILIX.DataContract.AssessmentTestPlayerDetails_Column();
                                                Player_DC.Testcode = Testcode;
                                                Player_DC.PlayerCode = row3["PLAYERCODE"].ToString();
                                                Player_DC.PlayerName = row3["PLAYERNAME"].ToString();
                                                oAssessmentTestDetails_DC.lstAssessmentTestBasisMMT_PlayerDetails.Add(Player_DC);
                                            }
                                            oAssessmentTestDetails_DC.MMTTestname = Testname;
                                            sbMMT.Append(TempletecreateforTestBasisMMT(sType, MaxTrials, Testcode, Testname));
                                            oAssessmentTestDetails_DC.MaxtrialsMMT = sbMMT.ToString();

                                        }
                                        else if (sType.ToString().Equals("ASTT004"))
                                        {
                                            // This branch reads a CENTER column where the other
                                            // branches read CENTRAL, and it also reads TESTNAME
                                            // and VALUE from each row. The procedure's gait result
                                            // must use exactly these column names.
                                            foreach (DataRow row1 in Dts.Tables[0].Rows)
                                            {
                                                ALRILIX.DataContract.AssessmentTestBasis_TestGait ST_Details_DC = new ALRILIX.DataContract.AssessmentTestBasis_TestGait();
                                                ST_Details_DC.Playercode = row1["PLAYERCODE"].ToString();
                                                ST_Details_DC.Playername = row1["PLAYERNAME"].ToString();
                                                ST_Details_DC.Testcode = Testcode;
                                                ST_Details_DC.Testname = row1["TESTNAME"].ToString();
                                                ST_Details_DC.Left = row1["LEFT"].ToString();
                                                ST_Details_DC.Right = row1["RIGHT"].ToString();
                                                ST_Details_DC.Central = row1["CENTER"].ToString();
                                                ST_Details_DC.Value = row1["VALUE"].ToString();
                                                oAssessmentTestDetails_DC.AssessmentTestTypeGAITDetails.Add(ST_Details_DC);

                                            }
                                            foreach (DataRow row2 in Dts.Tables[1].Rows)
                                            {
                                                ALRILIX.DataContract.AssessmentTestBasis_Column Column_DC = new ALRILIX.DataContract.AssessmentTestBasis_Column();
                                                Column_DC.Testcode = Testcode;
                                                Column_DC.Columnname = row2["COLUMNNAME"].ToString();
                                                Column_DC.Slno = row2["SLNO"].ToString();
                                                oAssessmentTestDetails_DC.lstAssessmentTestBasisGAIT_Column.Add(Column_DC);
                                            }
                                            foreach (DataRow row3 in Dts.Tables[2].Rows)
                                            {
                                                ALRILIX.DataContract.AssessmentTestPlayerDetails_Column Player_DC = new ALRILIX.DataContract.AssessmentTestPlayerDetails_Column();
                                                Player_DC.PlayerCode = row3["PLAYERCODE"].ToString();
                                                Player_DC.PlayerName = row3["PLAYERNAME"].ToString();
                                                Player_DC.Testcode = Testcode;
                                                oAssessmentTestDetails_DC.lstAssessmentTestBasisGAIT_PlayerDetails.Add(Player_DC);
                                            }
                                            oAssessmentTestDetails_DC.GAITTestname = Testname;
                                            sbGAINT.Append(TempletecreateforTestBasisGAINT(sType, MaxTrials, Testcode, Testname));
                                            oAssessmentTestDetails_DC.MaxtrialsGAINT = sbGAINT.ToString();

                                        }
                                        else if (sType.ToString().Equals("ASTT005"))
                                        {
                                            // Posture rows carry VIEW, REGION and VALUE in
                                            // addition to the left, right and central values, all
                                            // copied as text.
                                            foreach (DataRow row1 in Dts.Tables[0].Rows)
                                            {
                                                ALRILIX.DataContract.AssessmentTestBasis_TestPosture POSTURE_Details_DC = new ALRILIX.DataContract.AssessmentTestBasis_TestPosture();
                                                POSTURE_Details_DC.Playername = row1["PLAYERNAME"].ToString();
                                                POSTURE_Details_DC.Playercode = row1["PLAYERCODE"].ToString();
                                                POSTURE_Details_DC.Testcode = Testcode;
                                                POSTURE_Details_DC.View = row1["VIEW"].ToString();
                                                POSTURE_Details_DC.Left = row1["LEFT"].ToString();
                                                POSTURE_Details_DC.Right = row1["RIGHT"].ToString();
                                                POSTURE_Details_DC.Central = row1["CENTRAL"].ToString();
                                                POSTURE_Details_DC.Region = row1["REGION"].ToString();
                                                POSTURE_Details_DC.Value = row1["VALUE"].ToString();
                                                oAssessmentTestDetails_DC.AssessmentTestTypePOSTUREDetails.Add(POSTURE_Details_DC);

                                            }
                                            foreach (DataRow row2 in Dts.Tables[1].Rows)
                                            {
                                                ALRILIX.DataContract.AssessmentTestBasis_Column Column_DC = new ALRILIX.DataContract.AssessmentTestBasis_Column();
                                                Column_DC.Testcode = Testcode;
                                                Column_DC.Columnname = row2["COLUMNNAME"].ToString();
                                                Column_DC.Slno = row2["SLNO"].ToString();
                                                oAssessmentTestDetails_DC.lstAssessmentTestBasisPOSTURE_Column.Add(Column_DC);
                                            }
                                            foreach (DataRow row3 in Dts.Tables[2].Rows)
                                            {
                                                ALRILIX.DataContract.AssessmentTestPlayerDetails_Column Player_DC = new ALRILIX.DataContract.AssessmentTestPlayerDetails_Column();
                                                Player_DC.PlayerCode = row3["PLAYERCODE"].ToString();
                                                Player_DC.PlayerName = row3["PLAYERNAME"].ToString();
                                                Player_DC.Testcode = Testcode;
                                                oAssessmentTestDetails_DC.lstAssessmentTestBasisPOSTURE_PlayerDetails.Add(Player_DC);
                                            }
                                            oAssessmentTestDetails_DC.POSTURETestname = Testname;
                                            sbPOSTURE.Append(TempletecreateforTestBasisPOSTURE(sType, MaxTrials, Testcode, Testname));
                                            oAssessmentTestDetails_DC.MaxtrialsPOSTURE = sbPOSTURE.ToString();

                                        }
                                        else if (sType.ToString().Equals("ASTT006"))
                                        {
                                            // Each row must expose all ten fixed columns, TRIAL1
                                            // to TRIAL10, whatever NOOFTRIALS says. They are
                                            // copied into properties spelled Trail1 to Trail10.
                                            foreach (DataRow row1 in Dts.Tables[0].Rows)
                                            {
                                                ALRILIX.DataContract.AssessmentTestBasis_TestSC SC_Details_DC = new ALRILIX.DataContract.AssessmentTestBasis_TestSC();
                                                SC_Details_DC.Playername = row1["PLAYERNAME"].ToString();
                                                SC_Details_DC.Playercode = row1["PLAYERCODE"].ToString();
                                                SC_Details_DC.Testcode = Testcode;
                                                SC_Details_DC.Component = row1["COMPONENT"].ToString();
                                                SC_Details_DC.Nooftrials = row1["NOOFTRIALS"].ToString();
                                                SC_Details_DC.Trail1 = row1["TRIAL1"].ToString();
                                                SC_Details_DC.Trail2 = row1["TRIAL2"].ToString();
                                                SC_Details_DC.Trail3 = row1["TRIAL3"].ToString();
                                                SC_Details_DC.Trail4 = row1["TRIAL4"].ToString();
                                                SC_Details_DC.Trail5 = row1["TRIAL5"].ToString();
                                                SC_Details_DC.Trail6 = row1["TRIAL6"].ToString();
                                                SC_Details_DC.Trail7 = row1["TRIAL7"].ToString();
                                                SC_Details_DC.Trail8 = row1["TRIAL8"].ToString();
                                                SC_Details_DC.Trail9 = row1["TRIAL9"].ToString();
                                                SC_Details_DC.Trail10 = row1["TRIAL10"].ToString();
                                                oAssessmentTestDetails_DC.AssessmentTestTypeSCDetails.Add(SC_Details_DC);
                                            }
                                            foreach (DataRow row2 in Dts.Tables[1].Rows)
                                            {
                                                ALRILIX.DataContract.AssessmentTestBasis_Column Column_DC = new ALRILIX.DataContract.AssessmentTestBasis_Column();
                                                Column_DC.Testcode = Testcode;
                                                Column_DC.Columnname = row2["COLUMNNAME"].ToString();
                                                // Only this branch copies NOOFTRIALS onto column
                                                // entries. The next statement derives MaxTrials from
                                                // those values.
                                                Column_DC.Nooftrials = row2["NOOFTRIALS"].ToString();
                                                Column_DC.Slno = row2["SLNO"].ToString();
                                                oAssessmentTestDetails_DC.lstAssessmentTestBasisSC_Column.Add(Column_DC);
                                            }
                                            // Sorting by length, then by text, makes the last item
                                            // the numerically largest value for plain non-negative
                                            // integers without leading zeros. For example, "3",
                                            // "10" and "5" sort to "3", "5", "10", so the result
                                            // is "10", where plain text order would give "5". With
                                            // no column rows this gives null. The list accumulates
                                            // across SC tests, so the maximum covers all of them
                                            // so far.
                                            MaxTrials = oAssessmentTestDetails_DC.lstAssessmentTestBasisSC_Column.Select(x => x.Nooftrials).OrderBy(s => s.Length).ThenBy(s => s).LastOrDefault();
                                            foreach (DataRow row3 in Dts.Tables[2].Rows)
                                            {
                                                ALRILIX.DataContract.AssessmentTestPlayerDetails_Column Player_DC = new ALRILIX.DataContract.AssessmentTestPlayerDetails_Column();
                                                Player_DC.Testcode = Testcode;
                                                Player_DC.PlayerCode = row3["PLAYERCODE"].ToString();
                                                Player_DC.PlayerName = row3["PLAYERNAME"].ToString();
                                                oAssessmentTestDetails_DC.lstAssessmentTestBasisSC_PlayerDetails.Add(Player_DC);
                                            }
                                            oAssessmentTestDetails_DC.SCTestname = Testname;
                                            // Receives the MaxTrials just computed. Because
                                            // MaxTrials is not reset, any test processed after
                                            // this one is also built with that value.
                                            sbSC.Append(TempletecreateforTestBasissandc(sType, MaxTrials, Testcode, Testname));
                                            oAssessmentTestDetails_DC.MaxtrialsSC = sbSC.ToString();

                                        }


                                        else if (sType.ToString().Equals("ASTT007"))
                                        {
                                            // Each coaching row supplies one DESCRIPTION per
                                            // player, with no left, right or central values.
                                            foreach (DataRow row1 in Dts.Tables[0].Rows)
                                            {
                                                ALRILIX.DataContract.AssessmentTestBasis_TestCoachingDes COACHING_Details_DC = new ALRILIX.DataContract.AssessmentTestBasis_TestCoachingDes();
                                                COACHING_Details_DC.Playername = row1["PLAYERNAME"].ToString();
                                                COACHING_Details_DC.Playercode = row1["PLAYERCODE"].ToString();
                                                COACHING_Details_DC.Description = row1["DESCRIPTION"].ToString();
                                                COACHING_Details_DC.Testcode = Testcode;
                                                oAssessmentTestDetails_DC.AssessmentTestTypeCOACHINGDetails.Add(COACHING_Details_DC);
                                            }
                                            // Column entries are read the same way as in the other
                                            // branches, and each one ends up carrying the current
                                            // test's code.
                                            foreach (DataRow row2 in Dts.Tables[1].Rows)
                                            {
                                                ALRILIX.DataContract.AssessmentTestBasis_Column Column_DC = new ALRILIX.DataContract.AssessmentTestBasis_Column();
                                                Column_DC.Testcode = row2["TESTCODE"].ToString();
                                                Column_DC.Columnname = row2["COLUMNNAME"].ToString();
                                                Column_DC.Slno = row2["SLNO"].ToString();
                                                Column_DC.Testcode = Testcode;
                                                oAssessmentTestDetails_DC.lstAssessmentTestBasisCOACHING_Column.Add(Column_DC);
                                            }
                                            foreach (DataRow row3 in Dts.Tables[2].Rows)
                                            {
                                                ALRILIX.DataContract.AssessmentTestPlayerDetails_Column Player_DC = new ALRILIX.DataContract.AssessmentTestPlayerDetails_Column();
                                                Player_DC.Testcode = Testcode;
                                                Player_DC.PlayerCode = row3["PLAYERCODE"].ToString();
                                                Player_DC.PlayerName = row3["PLAYERNAME"].ToString();
                                                oAssessmentTestDetails_DC.lstAssessmentTestBasisCOACHING_PlayerDetails.Add(Player_DC);
                                            }
                                            // As in the other branches, the name is overwritten
                                            // and the markup field receives the full accumulated
                                            // builder text.
                                            oAssessmentTestDetails_DC.COACHINGTestname = Testname;
                                            sbCOACHING.Append(TempletecreateforTestBasisCOACHING(sType, MaxTrials, Testcode, Testname));
                                            oAssessmentTestDetails_DC.MaxtrialsCOACHING = sbCOACHING.ToString();

                                        }

                                    }
                                }
                            }
                        }
                        // Reached only after every row has been processed without an exception.
                        oAssessmentTestDetails_DC.Status = true;
                        oAssessmentTestDetails_DC.Message = "Success";
                    }
                }
            }
            catch (Exception Ex)
            {
                // The lists already filled before the failure stay in the response. Message
                // carries the exception's own text.
                oAssessmentTestDetails_DC.Status = false;
                oAssessmentTestDetails_DC.Message = Ex.Message.ToString();
            }
            // Both success and failure go through the same CommonUtils.WriteJson call, and its
            // stream is the service result.
            return CommonUtils.WriteJson(oAssessmentTestDetails_DC);
        }
        /// <summary>
        /// Returns one accordion block holding a table for a single ROM test. The header has a
        /// Player cell spanning two rows, then one heading per column, each spanning three
        /// sub-headings: Left, Right and Central. The body has one tbody per player, with three
        /// value cells per detail row. All AngularJS lists are filtered by this test's code, so
        /// many ROM tests can share the same scope lists.
        /// </summary>
        public string TempletecreateforTestBasisROM(string screencode, string Maxtrials, string Testcode, string Testname)
        {
            StringBuilder sb = new StringBuilder();
            // Test code and test name are escaped differently because they land in different
            // places. The code goes inside a quoted string in an Angular expression within an
            // attribute. The name goes into element text.
            Testcode = AngularStringLiteral(Testcode);
            Testname = HttpUtility.HtmlEncode(Testname);

            // Every ROM block shares the ROMTestTitle scope flag, so all of them are shown or
            // hidden together.
            sb.Append("<div class=\"column-6 accordion\" form-accordion ng-show=\"ROMTestTitle\">");
            // HtmlEncode stops markup in the name from being parsed. ng-non-bindable stops
            // AngularJS from evaluating any {{ }} text the name may contain.
            sb.Append(" <h2 ng-non-bindable> " + Testname + "</h2>");
            sb.Append(" <div class=\"accordion-form assessment-table\"><div class=\"table-scroll\">");
            sb.Append("<table class=\"table table-condensed table-striped\">");
            sb.Append("<thead>");
            sb.Append("<tr>");
            // Clicking calls the scope's sort function with a property name. The icon appears only
            // while that property is the sort key, and its direction follows reverse.
            sb.Append("<th class=\"col150 txt-center\" rowspan=\"2\"> <span ng-click=\"sort('Playername')\">Player</span> <span class=\"fa sort-icon\" ng-show=\"sortBy=='Playername'\" ng-class=\"{'fa-angle-up':reverse,'fa-angle-down':!reverse}\"></span></th>");
            // Repeats once per column of this test. colspan="3" makes each heading cover its Left,
            // Right and Central sub-headings in the next row.
            sb.Append("<th class=\"col150 txt-center parent-table\" colspan=\"3\" ng-repeat=\"Column in lstColumn  | filter : {Testcode: '" + Testcode + "'} \"><span ng-click=\"sort('Columnname')\">{{Column.Columnname}}</span> <span class=\"fa sort-icon\" ng-show=\"sortBy=='Columnname'\" ng-class=\"{'fa-angle-up':reverse,'fa-angle-down':!reverse}\"> </span></th></tr>");
            // ng-repeat-start and ng-repeat-end repeat the three th elements as one unit per
            // column, so the sub-headings stay grouped under their heading.
            sb.Append("<tr> <th class=\"col50 txt-center\" ng-repeat-start=\"Column in lstColumn | filter : {Testcode: '" + Testcode + "'}\">Left </th><th class=\"col50 txt-center\"> Right </th> <th class=\"col50 txt-center\" ng-repeat-end>Central</th></tr>");
            sb.Append("</thead>");
            // AngularJS's default object filter matches case-insensitively by substring. A test
            // code that is contained in another test's code therefore also matches that other
            // test's entries.
            sb.Append("<tbody ng-repeat=\"Player in lstPlayer | filter : {Testcode: '" + Testcode + "'} \">");
            // Value cells are repeated per detail entry matching the player's name and test code.
            // They line up under the headings only when the detail entries come in the same order
            // as the column list.
            sb.Append("<tr><td class=\"col150 txt-center\">{{Player.PlayerName}}</td><td class=\"col50 txt-center\" ng-repeat-start=\"Rom in lstRomDetails  | filter : {Playername: Player.PlayerName,Testcode: '" + Testcode + "'}\">  {{Rom.Left}} </td> ");
            sb.Append("<td class=\"col50 txt-center\">{{Rom.Right}}</td><td class=\"col50 txt-center\" ng-repeat-end>{{Rom.Center}}</td></tr></tbody></table></div></div></div>");
            return sb.ToString();
        }
        /// <summary>
        /// Produces the same table layout as the ROM builder, but bound to the special-test scope
        /// names, lstSpecialColumn, lstSpecialPlayer and lstSpecialDetails, and shown by
        /// SpecialTestTitle.
        /// </summary>
        public string TempletecreateforTestBasisST(string screencode, string Maxtrials, string Testcode, string Testname)
        {
            StringBuilder sb = new StringBuilder();
            Testcode = AngularStringLiteral(Testcode);
            Testname = HttpUtility.HtmlEncode(Testname);

            sb.Append("<div class=\"column-6 accordion\" form-accordion ng-show=\"SpecialTestTitle\">");
            sb.Append(" <h2 ng-non-bindable> " + Testname + "</h2>");
            sb.Append(" <div class=\"accordion-form assessment-table\"><div class=\"table-scroll\">");
            sb.Append("<table class=\"table table-condensed table-striped\">");
            sb.Append("<thead>");
            sb.Append("<tr>");
            sb.Append("<th class=\"col150 txt-center\" rowspan=\"2\"> <span ng-click=\"sort('Playername')\">Player</span> <span class=\"fa sort-icon\" ng-show=\"sortBy=='Playername'\" ng-class=\"{'fa-angle-up':reverse,'fa-angle-down':!reverse}\"></span></th>");
            sb.Append("<th class=\"col150 txt-center parent-table\" colspan=\"3\" ng-repeat=\"Column in lstSpecialColumn  | filter : {Testcode: '" + Testcode + "'} \"><span ng-click=\"sort('Columnname')\">{{Column.Columnname}}</span> <span class=\"fa sort-icon\" ng-show=\"sortBy=='Columnname'\" ng-class=\"{'fa-angle-up':reverse,'fa-angle-down':!reverse}\"> </span></th></tr>");
            sb.Append("<tr> <th class=\"col50 txt-center\" ng-repeat-start=\"Column in lstSpecialColumn | filter : {Testcode: '" + Testcode + "'}\">Left </th><th class=\"col50 txt-center\"> Right </th> <th class=\"col50 txt-center\" ng-repeat-end>Central</th></tr>");
            sb.Append("</thead>");
            sb.Append("<tbody ng-repeat=\"Player in lstSpecialPlayer | filter : {Testcode: '" + Testcode + "'} \">");
            sb.Append("<tr><td class=\"col150 txt-center\">{{Player.PlayerName}}</td><td class=\"col50 txt-center\" ng-repeat-start=\"Special in lstSpecialDetails  | filter : {Playername: Player.PlayerName,Testcode: '" + Testcode + "'}\">  {{Special.Left}} </td> ");
            sb.Append("<td class=\"col50 txt-center\">{{Special.Right}}</td><td class=\"col50 txt-center\" ng-repeat-end>{{Special.Center}}</td></tr></tbody></table></div></div></div>");
            return sb.ToString();
        }
        /// <summary>
        /// The value is JavaScript-string-encoded first and HTML-attribute-encoded second. The
        /// browser undoes these in reverse order: it decodes the attribute first, then AngularJS
        /// parses the string literal. For example, a"b becomes a\"b, then a\&amp;quot;b, which the
        /// browser reads back as a\"b and Angular as a"b. Null becomes an empty string.
        /// </summary>
        private static string AngularStringLiteral(string value)
        {
            return HttpUtility.HtmlAttributeEncode(HttpUtility.JavaScriptStringEncode(value ?? string.Empty));
        }
       
    }
}
