/*
 * Fetches the assessment master data for one client code with a single stored procedure call and
 * returns it as a serialized stream. The one method sends the client code and fills a DataSet with
 * the procedure's result sets. It then maps result sets 0 through 23, by position, into typed
 * lists on the same request object it was given, turning most audit dates into day/month/year
 * text. The request object therefore doubles as the response. On an exception, the lists filled so
 * far stay set, Status becomes false and Message holds the exception text, and the object is
 * serialized through CommonUtils.WriteJson either way.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using System.Data;
using System.IO;
using System.Web.Script.Serialization;
using System.Text.RegularExpressions;


namespace ALRILIX
{
    public partial class AlriLix : IAlriLix
    {
        /// <summary>
        /// Takes the request contract, whose Clientcode selects the data, and fills its list
        /// properties in place instead of building a new response object. The returned Stream is
        /// whatever CommonUtils.WriteJson produces from that same object, on success and on failure
        /// alike, so callers get one shape back and must read Status and Message to tell the cases
        /// apart. Only the catch block assigns Status, so a successful run leaves it at whatever
        /// value it had on entry.
        /// </summary>
        public Stream FETCH_ASSESSMENTTESTBASIS_MASTERADATA(AndroidDataContract.AssessmentTestBasis_AndriodList Assessmenttest)
        {
            // Declared outside the using block with no initializer; it is assigned on the first
            // line inside the using and used only there.
            SqlCommand SCmd;
            // Runs SCmd and copies every result set the procedure emits into dtSet_Sync, one
            // DataTable per result set, in the order the procedure returns them.
            SqlDataAdapter dtAdap_Sync;
            // Created before the try so it exists even if connection setup fails. It is filled
            // once. The table indexes 0 to 23 used below depend entirely on the order of result
            // sets in the stored procedure, so adding, removing or reordering one there shifts
            // every mapping after it onto the wrong columns.
            DataSet dtSet_Sync = new DataSet();
            // Everything that can fail sits inside this single try, from opening the connection to
            // parsing a date in the last table. One bad value anywhere therefore stops the
            // remaining mapping and becomes a Status false response instead of an exception thrown
            // to the caller.
            try
            {
                // The connection string comes from the Connectionstring member of this partial
                // class. The using block disposes the connection when mapping finishes, or when an
                // exception leaves the block before the catch runs.
                using (SqlConnection SqlCon = new SqlConnection(Connectionstring))
                {
                    // Names the stored procedure directly. Because of the CommandType set below,
                    // it is executed as a procedure call and not as SQL text.
                    SCmd = new SqlCommand("SELNORIX_ASSESSMENTTESTBASIS_MASTERADATA", SqlCon);
                    // The adapter keeps a reference to SCmd, so the timeout, command type and
                    // parameter set on the following lines still apply when Fill runs, even though
                    // they are set after the adapter is created.
                    dtAdap_Sync = new SqlDataAdapter(SCmd);
                    // A CommandTimeout of zero removes the ADO.NET time limit. A slow procedure
                    // run therefore blocks this call until the server finishes, instead of failing
                    // with a timeout after the default thirty seconds.
                    SCmd.CommandTimeout = 0;
                    // Without StoredProcedure, the command text would be sent as a plain SQL batch
                    // and @CLIENTCODE would not bind as a procedure argument.
                    SCmd.CommandType = CommandType.StoredProcedure;
                    // This is the only input to the query; no size is given, so the parameter
                    // length follows the value. If Assessmenttest itself is null, this line throws
                    // NullReferenceException. The catch block then throws again, because it writes
                    // to the same null object.
                    SCmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Assessmenttest.Clientcode;
                    // Fill opens the closed connection itself, runs the procedure, loads each
                    // result set as a separate DataTable, and closes the connection again since it
                    // opened it. A procedure error surfaces here as SqlException and goes straight
                    // to the catch with no list filled.
                    dtAdap_Sync.Fill(dtSet_Sync);
                    // Without braces, this check guards only the LstAssessment assignment that
                    // follows. With zero rows in table 0, LstAssessment keeps the value it arrived
                    // with. Every later table is mapped whatever its row count and yields an empty
                    // list when it has no rows. Reading Tables[0] throws IndexOutOfRangeException
                    // if the procedure returned no result set at all.
                    if (dtSet_Sync.Tables[0].Rows.Count > 0)
                        Assessmenttest.LstAssessment = (from System.Data.DataRow Row in dtSet_Sync.Tables[0].Rows
                                                        select new AndroidDataContract.AssessmentTestBasis_Assessment
                                          {
                                              // Each column is read by name, so a renamed or
                                              // missing column throws ArgumentException and aborts
                                              // the whole response; ToString turns DBNull into an
                                              // empty string. Dates go through ToString,
                                              // DateTime.Parse in the current culture, Date to
                                              // drop the time, then the dd/MM/yyyy pattern. So day
                                              // 5 of month 3 becomes 05/03/ followed by the
                                              // four-digit year, with the slash being the
                                              // culture's date separator. An empty or NULL date
                                              // makes DateTime.Parse throw FormatException and
                                              // fails the whole call.
                                              Clientcode = Row["CLIENTCODE"].ToString(),
                                              Modulecode = Row["MODULECODE"].ToString(),
                                              Assessmentcode = Row["ASSESSMENTCODE"].ToString(),
                                              Assessmentname = Row["ASSESSMENTNAME"].ToString(),
                                              Recordstatus = Row["RECORDSTATUS"].ToString(),
                                              Createdby = Row["CREATEDBY"].ToString(),
                                              Createddate = DateTime.Parse(Row["CREATEDDATE"].ToString()).Date.ToString("dd/MM/yyyy").ToString(),
                                              Modifiedby = Row["MODIFIEDBY"].ToString(),
                                              Modifieddate = DateTime.Parse(Row["MODIFIEDDATE"].ToString()).Date.ToString("dd/MM/yyyy").ToString(),
                                          }).ToList<AndroidDataContract.AssessmentTestBasis_Assessment>();


                    // Table 1 becomes LstSession. Like every table after it, this runs even when
                    // table 0 was empty. Tables[1] throws IndexOutOfRangeException if the
                    // procedure produced only one result set, leaving LstAssessment filled but
                    // this and all later lists untouched.
                    Assessmenttest.LstSession = (from System.Data.DataRow Row in dtSet_Sync.Tables[1].Rows
                                                 select new AndroidDataContract.AssessmentTestBasis_Session
                                                 {
                                                     // Session rows carry TESTCODE and TESTNAME in place
                                                     // of ASSESSMENTNAME. The created and modified dates
                                                     // are again reduced to dd/MM/yyyy text, so a NULL in
                                                     // either date column fails the entire response, not
                                                     // just this row.
                                                     Clientcode = Row["CLIENTCODE"].ToString(),
                                                     Modulecode = Row["MODULECODE"].ToString(),
                                                     Assessmentcode = Row["ASSESSMENTCODE"].ToString(),
                                                     Testcode = Row["TESTCODE"].ToString(),
                                                     Testname = Row["TESTNAME"].ToString(),
                                                     Recordstatus = Row["RECORDSTATUS"].ToString(),
                                                     Createdby = Row["CREATEDBY"].ToString(),
                                                     Createddate = DateTime.Parse(Row["CREATEDDATE"].ToString()).Date.ToString("dd/MM/yyyy").ToString(),
                                                     Modifiedby = Row["MODIFIEDBY"].ToString(),
                                                     Modifieddate = DateTime.Parse(Row["MODIFIEDDATE"].ToString()).Date.ToString("dd/MM/yyyy").ToString(),
                                                 }).ToList<AndroidDataContract.AssessmentTestBasis_Session>();

                    // Table 2 becomes LstROM. Its rows are keyed by client code and test code
                    // rather than by module and assessment code, and it is materialized by ToList
                    // before table 3 is read.
                    Assessmenttest.LstROM = (from System.Data.DataRow Row in dtSet_Sync.Tables[2].Rows
                                             select new AndroidDataContract.AssessmentTestBasis_ROM
                                              {
                                                  // MINIMUMRANGE and MAXIMUMRANGE are copied as
                                                  // strings, not parsed, so any numeric value reaches
                                                  // the client in the text form ToString gives it
                                                  // under the current culture, and NULL becomes an
                                                  // empty string. Only the two audit dates are parsed
                                                  // here, so they are the only fields in this table
                                                  // that can raise a FormatException.
                                                  Clientcode = Row["CLIENTCODE"].ToString(),
                                                  Testcode = Row["TESTCODE"].ToString(),
                                                  Joint = Row["JOINT"].ToString(),
                                                  Movement = Row["MOVEMENT"].ToString(),
                                                  Side = Row["SIDE"].ToString(),
                                                  Minimumrange = Row["MINIMUMRANGE"].ToString(),
                                                  Maximumrange = Row["MAXIMUMRANGE"].ToString(),
                                                  Unit = Row["UNIT"].ToString(),
                                                  Inputtype = Row["INPUTTYPE"].ToString(),
                                                  Recordstatus = Row["RECORDSTATUS"].ToString(),
                                                  Createdby = Row["CREATEDBY"].ToString(),
                                                  Createddate = DateTime.Parse(Row["CREATEDDATE"].ToString()).Date.ToString("dd/MM/yyyy").ToString(),
                                                  Modifiedby = Row["MODIFIEDBY"].ToString(),
                                                  Modifieddate = DateTime.Parse(Row["MODIFIEDDATE"].ToString()).Date.ToString("dd/MM/yyyy").ToString(),
                                              }).ToList<AndroidDataContract.AssessmentTestBasis_ROM>();


                    // Table 3 becomes Lstspecial, again keyed by client code and test code. If
                    // this table is missing from the result, LstROM and the lists before it stay
                    // assigned while this and every later list keep their incoming values.
                    Assessmenttest.Lstspecial = (from System.Data.DataRow Row in dtSet_Sync.Tables[3].Rows
                                                 select new AndroidDataContract.AssessmentTestBasis_Special
                                                  {
                                                      // RESULT is passed through as text with no
                                                      // validation or conversion, so the client receives
                                                      // exactly what the column's ToString yields, or an
                                                      // empty string for NULL.
                                                      Clientcode = Row["CLIENTCODE"].ToString(),
                                                      Testcode = Row["TESTCODE"].ToString(),
                                                      Region = Row["REGION"].ToString(),
                                                      Testname = Row["TESTNAME"].ToString(),
                                                      Side = Row["SIDE"].ToString(),
                                                      Result = Row["RESULT"].ToString(),
                                                      Recordstatus = Row["RECORDSTATUS"].ToString(),
                                                      Createdby = Row["CREATEDBY"].ToString(),
                                                      Createddate = DateTime.Parse(Row["CREATEDDATE"].ToString()).Date.ToString("dd/MM/yyyy").ToString(),
                                                      Modifiedby = Row["MODIFIEDBY"].ToString(),
                                                      Modifieddate = DateTime.Parse(Row["MODIFIEDDATE"].ToString()).Date.ToString("dd/MM/yyyy").ToString(),
                                                  }).ToList<AndroidDataContract.AssessmentTestBasis_Special>();

                    // Table 4 becomes LstMmt. ToList materializes the query at once, so all of
                    // table 4 is converted before table 5 is touched. A parse failure in a late
                    // row means the assignment never happens and LstMmt keeps its previous value.
                    Assessmenttest.LstMmt = (from System.Data.DataRow Row in dtSet_Sync.Tables[4].Rows
                                             select new AndroidDataContract.AssessmentTestBasis_MMT
                                             {
                                                 // Fields mirror the column names one for one. Only
                                                 // CREATEDDATE and MODIFIEDDATE are transformed;
                                                 // JOINT, MOTION, MUSCLE, SIDE and RESULT are plain
                                                 // ToString copies.
                                                 Clientcode = Row["CLIENTCODE"].ToString(),
                                                 Testcode = Row["TESTCODE"].ToString(),
                                                 Joint = Row["JOINT"].ToString(),
                                                 Motion = Row["MOTION"].ToString(),
                                                 Muscle = Row["MUSCLE"].ToString(),
                                                 Side = Row["SIDE"].ToString(),
                                                 Result = Row["RESULT"].ToString(),
                                                 Recordstatus = Row["RECORDSTATUS"].ToString(),
                                                 Createdby = Row["CREATEDBY"].ToString(),
                                                 Createddate = DateTime.Parse(Row["CREATEDDATE"].ToString()).Date.ToString("dd/MM/yyyy").ToString(),
                                                 Modifiedby = Row["MODIFIEDBY"].ToString(),
                                                 Modifieddate = DateTime.Parse(Row["MODIFIEDDATE"].ToString()).Date.ToString("dd/MM/yyyy").ToString(),
                                             }).ToList<AndroidDataContract.AssessmentTestBasis_MMT>();


                    // Table 5 becomes LstGaint. The columns read are PLANE, TESTNAME, SIDE, UNITS
                    // and RESULT, plus the client, test and audit fields shared with the other
                    // test tables.
                    Assessmenttest.LstGaint = (from System.Data.DataRow Row in dtSet_Sync.Tables[5].Rows
                                               select new AndroidDataContract.AssessmentTestBasis_GAINT
                                             {
                                                 // As in the other test tables, UNITS and RESULT stay
                                                 // strings with no conversion, so a NULL in either
                                                 // reaches the client as an empty string instead of
                                                 // failing the call.
                                                 Clientcode = Row["CLIENTCODE"].ToString(),
                                                 Testcode = Row["TESTCODE"].ToString(),
                                                 Plane = Row["PLANE"].ToString(),
                                                 Testname = Row["TESTNAME"].ToString(),
                                                 Side = Row["SIDE"].ToString(),
                                                 Units = Row["UNITS"].ToString(),
                                                 Result = Row["RESULT"].ToString(),
                                                 Recordstatus = Row["RECORDSTATUS"].ToString(),
                                                 Createdby = Row["CREATEDBY"].ToString(),
                                                 Createddate = DateTime.Parse(Row["CREATEDDATE"].ToString()).Date.ToString("dd/MM/yyyy").ToString(),
                                                 Modifiedby = Row["MODIFIEDBY"].ToString(),
                                                 Modifieddate = DateTime.Parse(Row["MODIFIEDDATE"].ToString()).Date.ToString("dd/MM/yyyy").ToString(),
                                             }).ToList<AndroidDataContract.AssessmentTestBasis_GAINT>();

                    // Table 6 becomes LstPosture, mapped with the same pattern: text copies for
                    // the descriptive columns and dd/MM/yyyy text for the two audit dates.
                    Assessmenttest.LstPosture = (from System.Data.DataRow Row in dtSet_Sync.Tables[6].Rows
                                                 select new AndroidDataContract.AssessmentTestBasis_POSTURE
                                                 {
                                                     // VIEW and REGION are read by name like the rest. A
                                                     // NULL among the text columns becomes an empty
                                                     // string, while a NULL audit date still throws and
                                                     // ends the whole mapping.
                                                     Clientcode = Row["CLIENTCODE"].ToString(),
                                                     Testcode = Row["TESTCODE"].ToString(),
                                                     View = Row["VIEW"].ToString(),
                                                     Region = Row["REGION"].ToString(),
                                                     Side = Row["SIDE"].ToString(),
                                                     Units = Row["UNITS"].ToString(),
                                                     Result = Row["RESULT"].ToString(),
                                                     Recordstatus = Row["RECORDSTATUS"].ToString(),
                                                     Createdby = Row["CREATEDBY"].ToString(),
                                                     Createddate = DateTime.Parse(Row["CREATEDDATE"].ToString()).Date.ToString("dd/MM/yyyy").ToString(),
                                                     Modifiedby = Row["MODIFIEDBY"].ToString(),
                                                     Modifieddate = DateTime.Parse(Row["MODIFIEDDATE"].ToString()).Date.ToString("dd/MM/yyyy").ToString(),
                                                 }).ToList<AndroidDataContract.AssessmentTestBasis_POSTURE>();


                    // Table 7 becomes LstSandC, mapped after posture and before coaching; its
                    // position in the result order must match index 7.
                    Assessmenttest.LstSandC = (from System.Data.DataRow Row in dtSet_Sync.Tables[7].Rows
                                               select new AndroidDataContract.AssessmentTestBasis_SC
                                                {
                                                    // NOOFTRIALS is copied as text, not converted to a
                                                    // number. A NULL trial count therefore arrives as an
                                                    // empty string instead of failing the call, unlike
                                                    // the decimal columns of table 23.
                                                    Clientcode = Row["CLIENTCODE"].ToString(),
                                                    Testcode = Row["TESTCODE"].ToString(),
                                                    Component = Row["COMPONENT"].ToString(),
                                                    Testname = Row["TESTNAME"].ToString(),
                                                    Side = Row["SIDE"].ToString(),
                                                    Nooftrials = Row["NOOFTRIALS"].ToString(),
                                                    Units = Row["UNITS"].ToString(),
                                                    Scoreevaluation = Row["SCOREEVALUATION"].ToString(),
                                                    Recordstatus = Row["RECORDSTATUS"].ToString(),
                                                    Createdby = Row["CREATEDBY"].ToString(),
                                                    Createddate = DateTime.Parse(Row["CREATEDDATE"].ToString()).Date.ToString("dd/MM/yyyy").ToString(),
                                                    Modifiedby = Row["MODIFIEDBY"].ToString(),
                                                    Modifieddate = DateTime.Parse(Row["MODIFIEDDATE"].ToString()).Date.ToString("dd/MM/yyyy").ToString(),
                                                }).ToList<AndroidDataContract.AssessmentTestBasis_SC>();

                    // Table 8 becomes LstCoaching, the last of the per-test tables keyed by client
                    // code and test code.
                    Assessmenttest.LstCoaching = (from System.Data.DataRow Row in dtSet_Sync.Tables[8].Rows
                                                  select new AndroidDataContract.AssessmentTestBasis_COACHING
                                                {
                                                    // Only KPI and DESCRIPTION are specific to this
                                                    // table; the remaining fields are the shared client,
                                                    // test and audit columns.
                                                    Clientcode = Row["CLIENTCODE"].ToString(),
                                                    Testcode = Row["TESTCODE"].ToString(),
                                                    Kpi = Row["KPI"].ToString(),
                                                    Description = Row["DESCRIPTION"].ToString(),
                                                    Recordstatus = Row["RECORDSTATUS"].ToString(),
                                                    Createdby = Row["CREATEDBY"].ToString(),
                                                    Createddate = DateTime.Parse(Row["CREATEDDATE"].ToString()).Date.ToString("dd/MM/yyyy").ToString(),
                                                    Modifiedby = Row["MODIFIEDBY"].ToString(),
                                                    Modifieddate = DateTime.Parse(Row["MODIFIEDDATE"].ToString()).Date.ToString("dd/MM/yyyy").ToString(),
                                                }).ToList<AndroidDataContract.AssessmentTestBasis_COACHING>();



                    // Table 9 becomes LstMetadata. It is the first table here with no client code
                    // and no audit columns.
                    Assessmenttest.LstMetadata = (from System.Data.DataRow Row in dtSet_Sync.Tables[9].Rows
                                                  select new AndroidDataContract.AssessmentTestBasis_Metadata
                                                {
                                                    // This projection has no date fields, so no row of
                                                    // this table can raise a parse error; the only
                                                    // possible failures are a missing column or a
                                                    // missing table.
                                                    Metasubcode = Row["METASUBCODE"].ToString(),
                                                    Metadatatypecode = Row["METADATATYPECODE"].ToString(),
                                                    Metadatatypedescription = Row["METADATATYPEDESCRIPTION"].ToString(),
                                                    Metasubcodedescription = Row["METASUBCODEDESCRIPTION"].ToString(),
                                                    Metasubcodevalue = Row["METASUBCODEVALUE"].ToString(),
                                                }).ToList<AndroidDataContract.AssessmentTestBasis_Metadata>();

                    // Table 10 becomes LstAssessmentreg, one entry per row with no grouping or
                    // de-duplication.
                    Assessmenttest.LstAssessmentreg = (from System.Data.DataRow Row in dtSet_Sync.Tables[10].Rows
                                                       select new AndroidDataContract.AssessmentTestBasis_ASSESSMENTREGISTER
                                                       {
                                                           // Combines module, assessment, test, test type and
                                                           // screen codes with a VERSION value. All are copied
                                                           // verbatim as strings, and only the two audit dates
                                                           // are reformatted.
                                                           Clientcode = Row["CLIENTCODE"].ToString(),
                                                           Assessmentregistercode = Row["ASSESSMENTREGISTERCODE"].ToString(),
                                                           Modulecode = Row["MODULECODE"].ToString(),
                                                           Assessmentcode = Row["ASSESSMENTCODE"].ToString(),
                                                           Assessmenttesttypescreencode = Row["ASSESSMENTTESTTYPESCREENCODE"].ToString(),
                                                           Assessmenttestcode = Row["ASSESSMENTTESTCODE"].ToString(),
                                                           Assessmenttesttypecode = Row["ASSESSMENTTESTTYPECODE"].ToString(),
                                                           Version = Row["VERSION"].ToString(),
                                                           Recordstatus = Row["RECORDSTATUS"].ToString(),
                                                           Createdby = Row["CREATEDBY"].ToString(),
                                                           Createddate = DateTime.Parse(Row["CREATEDDATE"].ToString()).Date.ToString("dd/MM/yyyy").ToString(),
                                                           Modifiedby = Row["MODIFIEDBY"].ToString(),
                                                           Modifieddate = DateTime.Parse(Row["MODIFIEDDATE"].ToString()).Date.ToString("dd/MM/yyyy").ToString(),
                                                       }).ToList<AndroidDataContract.AssessmentTestBasis_ASSESSMENTREGISTER>();

                    // Table 11 becomes LstAtheleteinfo, keyed by client code and athlete code.
                    Assessmenttest.LstAtheleteinfo = (from System.Data.DataRow Row in dtSet_Sync.Tables[11].Rows
                                                      select new AndroidDataContract.AssessmentTestBasis_ATHLETEINFO
                                                      {
                                                          // HEIGHT and WEIGHT are passed as text with no unit
                                                          // conversion or numeric parsing. NULL becomes an
                                                          // empty string, as it does for ALLERGIES and
                                                          // ORTHOTICS.
                                                          Clientcode = Row["CLIENTCODE"].ToString(),
                                                          Athletecode = Row["ATHLETECODE"].ToString(),
                                                          Height = Row["HEIGHT"].ToString(),
                                                          Weight = Row["WEIGHT"].ToString(),
                                                          Allergies = Row["ALLERGIES"].ToString(),
                                                          Orthotics = Row["ORTHOTICS"].ToString(),
                                                          Recordstatus = Row["RECORDSTATUS"].ToString(),
                                                          Createdby = Row["CREATEDBY"].ToString(),
                                                          Createddate = DateTime.Parse(Row["CREATEDDATE"].ToString()).Date.ToString("dd/MM/yyyy").ToString(),
                                                          Modifiedby = Row["MODIFIEDBY"].ToString(),
                                                          Modifieddate = DateTime.Parse(Row["MODIFIEDDATE"].ToString()).Date.ToString("dd/MM/yyyy").ToString(),
                                                      }).ToList<AndroidDataContract.AssessmentTestBasis_ATHLETEINFO>();


                    // Table 12 becomes LstAtheletememberrag, the widest projection in the method.
                    // A single missing column among its many names fails the whole response.
                    Assessmenttest.LstAtheletememberrag = (from System.Data.DataRow Row in dtSet_Sync.Tables[12].Rows
                                                           select new AndroidDataContract.AssessmentTestBasis_MEMBERREGISTRATION
                                                           {
                                                               // Apart from CREATEDDATE and MODIFIEDDATE, every
                                                               // field is a plain ToString copy, including
                                                               // REGISTRATIONDATE, DATEOFBIRTH, EFFECTIVEFROM and
                                                               // EFFETIVETO. Those date-like columns are not
                                                               // reformatted to dd/MM/yyyy. If they are DateTime
                                                               // columns, they arrive in the current culture's
                                                               // default text with the time part included, and a
                                                               // NULL in them gives an empty string instead of an
                                                               // exception.
                                                               Clientcode = Row["CLIENTCODE"].ToString(),
                                                               Associationmemberid = Row["ASSOCIATIONMEMBERID"].ToString(),
                                                               Associationid = Row["ASSOCIATIONID"].ToString(),
                                                               Firstname = Row["FIRSTNAME"].ToString(),
                                                               Lastname = Row["LASTNAME"].ToString(),
                                                               Alicename = Row["ALICENAME"].ToString(),
                                                               Registrationnumber = Row["REGISTRATIONNUMBER"].ToString(),
                                                               Registrationdate = Row["REGISTRATIONDATE"].ToString(),
                                                               Gender = Row["GENDER"].ToString(),
                                                               Dateofbirth = Row["DATEOFBIRTH"].ToString(),
                                                               Age = Row["AGE"].ToString(),
                                                               Group = Row["GROUP"].ToString(),
                                                               Subgroup = Row["SUBGROUP"].ToString(),
                                                               Contactactnumberone = Row["CONTACTACTNUMBERONE"].ToString(),
                                                               Contactnumbertwo = Row["CONTACTNUMBERTWO"].ToString(),
                                                               Memberphoto = Row["MEMBERPHOTO"].ToString(),
                                                               Memberemail = Row["MEMBEREMAIL"].ToString(),
                                                               Memberaddress = Row["MEMBERADDRESS"].ToString(),
                                                               Fathersname = Row["FATHERSNAME"].ToString(),
                                                               Effectivefrom = Row["EFFECTIVEFROM"].ToString(),
                                                               Effetiveto = Row["EFFETIVETO"].ToString(),
                                                               City = Row["CITY"].ToString(),
                                                               State = Row["STATE"].ToString(),
                                                               Country = Row["COUNTRY"].ToString(),
                                                               Pincode = Row["PINCODE"].ToString(),
                                                               Placeofbirth = Row["PLACEOFBIRTH"].ToString(),
                                                               Ageproof = Row["AGEPROOF"].ToString(),
                                                               Identificationmarks = Row["IDENTIFICATIONMARKS"].ToString(),
                                                               Biometrics = Row["BIOMETRICS"].ToString(),
                                                               Aadharnumber = Row["AADHARNUMBER"].ToString(),
                                                               Pannumber = Row["PANNUMBER"].ToString(),
                                                               Passportnumber = Row["PASSPORTNUMBER"].ToString(),
                                                               Personalcontactnumber = Row["PERSONALCONTACTNUMBER"].ToString(),
                                                               Personalemailid = Row["PERSONALEMAILID"].ToString(),
                                                               Gaurdiancontactnumber = Row["GAURDIANCONTACTNUMBER"].ToString(),
                                                               Gaurdianemail = Row["GAURDIANEMAIL"].ToString(),
                                                               Recordstatus = Row["RECORDSTATUS"].ToString(),
                                                               Createdby = Row["CREATEDBY"].ToString(),
                                                               Createddate = DateTime.Parse(Row["CREATEDDATE"].ToString()).Date.ToString("dd/MM/yyyy").ToString(),
                                                               Modifiedby = Row["MODIFIEDBY"].ToString(),
                                                               Modifieddate = DateTime.Parse(Row["MODIFIEDDATE"].ToString()).Date.ToString("dd/MM/yyyy").ToString(),
                                                           }).ToList<AndroidDataContract.AssessmentTestBasis_MEMBERREGISTRATION>();

                    // Table 13 becomes LstAtheleteinfoteam, one entry per athlete code and team
                    // code pair as delivered by the procedure; duplicates are not removed here.
                    Assessmenttest.LstAtheleteinfoteam = (from System.Data.DataRow Row in dtSet_Sync.Tables[13].Rows
                                                          select new AndroidDataContract.AssessmentTestBasis_ATHLETEINFOTEAM
                                                          {
                                                              Clientcode = Row["CLIENTCODE"].ToString(),
                                                              Athletecode = Row["ATHLETECODE"].ToString(),
                                                              Teamcode = Row["TEAMCODE"].ToString(),
                                                              Recordstatus = Row["RECORDSTATUS"].ToString(),
                                                              Createdby = Row["CREATEDBY"].ToString(),
                                                              Createddate = DateTime.Parse(Row["CREATEDDATE"].ToString()).Date.ToString("dd/MM/yyyy").ToString(),
                                                              Modifiedby = Row["MODIFIEDBY"].ToString(),
                                                              Modifieddate = DateTime.Parse(Row["MODIFIEDDATE"].ToString()).Date.ToString("dd/MM/yyyy").ToString(),
                                                          }).ToList<AndroidDataContract.AssessmentTestBasis_ATHLETEINFOTEAM>();




                    // Table 14 becomes LstSupportstaffteams, mapped with the same audit-date
                    // handling as the tables before it.
                    Assessmenttest.LstSupportstaffteams = (from System.Data.DataRow Row in dtSet_Sync.Tables[14].Rows
                                                           select new AndroidDataContract.AssessmentTestBasis_SUPPORTSTAFFTEAMS
                                                            {
                                                                // CODE is read alongside TEAMCODE. Nothing here
                                                                // checks that either value appears in another table;
                                                                // rows pass through as the procedure returns them.
                                                                Clientcode = Row["CLIENTCODE"].ToString(),
                                                                Code = Row["CODE"].ToString(),
                                                                Teamcode = Row["TEAMCODE"].ToString(),
                                                                Recordstatus = Row["RECORDSTATUS"].ToString(),
                                                                Createdby = Row["CREATEDBY"].ToString(),
                                                                Createddate = DateTime.Parse(Row["CREATEDDATE"].ToString()).Date.ToString("dd/MM/yyyy").ToString(),
                                                                Modifiedby = Row["MODIFIEDBY"].ToString(),
                                                                Modifieddate = DateTime.Parse(Row["MODIFIEDDATE"].ToString()).Date.ToString("dd/MM/yyyy").ToString(),
                                                            }).ToList<AndroidDataContract.AssessmentTestBasis_SUPPORTSTAFFTEAMS>();

                    // Table 15 becomes LstRoledetails, one entry per role row for the client.
                    Assessmenttest.LstRoledetails = (from System.Data.DataRow Row in dtSet_Sync.Tables[15].Rows
                                                     select new AndroidDataContract.AssessmentTestBasis_ROLEMASTER
                                                     {
                                                         // ISCHECKED is copied as text. A bit column
                                                         // therefore arrives as whatever its ToString yields,
                                                         // True or False for a boolean value, and NULL
                                                         // becomes an empty string.
                                                         Clientcode = Row["CLIENTCODE"].ToString(),
                                                         Rolecode = Row["ROLECODE"].ToString(),
                                                         Role = Row["ROLE"].ToString(),
                                                         Ischecked = Row["ISCHECKED"].ToString(),
                                                         Recordstatus = Row["RECORDSTATUS"].ToString(),
                                                         Createdby = Row["CREATEDBY"].ToString(),
                                                         Createddate = DateTime.Parse(Row["CREATEDDATE"].ToString()).Date.ToString("dd/MM/yyyy").ToString(),
                                                         Modifiedby = Row["MODIFIEDBY"].ToString(),
                                                         Modifieddate = DateTime.Parse(Row["MODIFIEDDATE"].ToString()).Date.ToString("dd/MM/yyyy").ToString(),
                                                     }).ToList<AndroidDataContract.AssessmentTestBasis_ROLEMASTER>();

                    // Table 16 becomes LstUserdetails, the second widest projection after table
                    // 12.
                    Assessmenttest.LstUserdetails = (from System.Data.DataRow Row in dtSet_Sync.Tables[16].Rows
                                                     select new AndroidDataContract.AssessmentTestBasis_USERDETAILS
                                                     {
                                                         // Every column except the two audit dates is copied
                                                         // as text, and DOB and REMENTDATE are not
                                                         // reformatted. A NULL CREATEDDATE or MODIFIEDDATE
                                                         // still fails the call as in the other tables; the
                                                         // fields listed after them are filled in the same
                                                         // pass.
                                                         Clientcode = Row["CLIENTCODE"].ToString(),
                                                         Usercode = Row["USERCODE"].ToString(),
                                                         Username = Row["USERNAME"].ToString(),
                                                         Loginid = Row["LOGINID"].ToString(),
                                                         Password = Row["PASSWORD"].ToString(),
                                                         Userreferencecode = Row["USERREFERENCECODE"].ToString(),
                                                         Associationid = Row["ASSOCIATIONID"].ToString(),
                                                         Dob = Row["DOB"].ToString(),
                                                         Gender = Row["GENDER"].ToString(),
                                                         Fathername = Row["FATHERNAME"].ToString(),
                                                         Nationality = Row["NATIONALITY"].ToString(),
                                                         Birthplace = Row["BIRTHPLACE"].ToString(),
                                                         Birthproof = Row["BIRTHPROOF"].ToString(),
                                                         Occupation = Row["OCCUPATION"].ToString(),
                                                         Address1 = Row["ADDRESS1"].ToString(),
                                                         Address2 = Row["ADDRESS2"].ToString(),
                                                         City = Row["CITY"].ToString(),
                                                         State = Row["STATE"].ToString(),
                                                         Country = Row["COUNTRY"].ToString(),
                                                         Pincode = Row["PINCODE"].ToString(),
                                                         Contactnumber1 = Row["CONTACTNUMBER1"].ToString(),

                                                         Contactnumber2 = Row["CONTACTNUMBER2"].ToString(),
                                                         Emailid = Row["EMAILID"].ToString(),
                                                         Photo = Row["PHOTO"].ToString(),
                                                         Fcmid = Row["FCMID"].ToString(),
                                                         Recordstatus = Row["RECORDSTATUS"].ToString(),
                                                         Createdby = Row["CREATEDBY"].ToString(),
                                                         Createddate = DateTime.Parse(Row["CREATEDDATE"].ToString()).Date.ToString("dd/MM/yyyy").ToString(),
                                                         Modifiedby = Row["MODIFIEDBY"].ToString(),
                                                         Modifieddate = DateTime.Parse(Row["MODIFIEDDATE"].ToString()).Date.ToString("dd/MM/yyyy").ToString(),
                                                         Logincount = Row["LOGINCOUNT"].ToString(),
                                                         Role = Row["ROLE"].ToString(),
                                                         Rememberme = Row["REMEMBERME"].ToString(),
                                                         Rementdate = Row["REMENTDATE"].ToString()
                                                     }).ToList<AndroidDataContract.AssessmentTestBasis_USERDETAILS>(); ;

                    // Table 17 becomes LstUserrolemap. The explicit empty parentheses on the
                    // constructor do not change how the object initializer runs.
                    Assessmenttest.LstUserrolemap = (from System.Data.DataRow Row in dtSet_Sync.Tables[17].Rows
                                                     select new AndroidDataContract.AssessmentTestBasis_USERROLEMAPPING()
                                                     {
                                                         // ISDEFAULTROLE is text. Nothing here enforces one
                                                         // default role per user code, so the output carries
                                                         // whatever rows the procedure returned.
                                                         Clientcode = Row["CLIENTCODE"].ToString(),
                                                         Usercode = Row["USERCODE"].ToString(),
                                                         Rolecode = Row["ROLECODE"].ToString(),
                                                         Isdefaultrole = Row["ISDEFAULTROLE"].ToString(),
                                                         Recordstatus = Row["RECORDSTATUS"].ToString(),
                                                         Createdby = Row["CREATEDBY"].ToString(),
                                                         Createddate = DateTime.Parse(Row["CREATEDDATE"].ToString()).Date.ToString("dd/MM/yyyy").ToString(),
                                                         Modifiedby = Row["MODIFIEDBY"].ToString(),
                                                         Modifieddate = DateTime.Parse(Row["MODIFIEDDATE"].ToString()).Date.ToString("dd/MM/yyyy").ToString(),
                                                     }).ToList<AndroidDataContract.AssessmentTestBasis_USERROLEMAPPING>();


                    // Table 18 becomes LstAthleteinfodetails, keyed by athlete, game and team
                    // code.
                    Assessmenttest.LstAthleteinfodetails = (from System.Data.DataRow Row in dtSet_Sync.Tables[18].Rows
                                                            select new AndroidDataContract.Assessmenttestbasis_Athleteinfodetails
                                                             {
                                                                 // The attribute value code and description are
                                                                 // copied with INPUTTYPE, alongside the athlete, game
                                                                 // and team codes; only the audit dates are parsed.
                                                                 Clientcode = Row["CLIENTCODE"].ToString(),
                                                                 Athletecode = Row["ATHLETECODE"].ToString(),
                                                                 Gamecode = Row["GAMECODE"].ToString(),
                                                                 Teamcode = Row["TEAMCODE"].ToString(),
                                                                 Attributevaluecode = Row["ATTRIBUTEVALUECODE"].ToString(),
                                                                 Attributevaluedescription = Row["ATTRIBUTEVALUEDESCRIPTION"].ToString(),
                                                                 Inputtype = Row["INPUTTYPE"].ToString(),
                                                                 Recordstatus = Row["RECORDSTATUS"].ToString(),
                                                                 Createdby = Row["CREATEDBY"].ToString(),
                                                                 Createddate = DateTime.Parse(Row["CREATEDDATE"].ToString()).Date.ToString("dd/MM/yyyy").ToString(),
                                                                 Modifiedby = Row["MODIFIEDBY"].ToString(),
                                                                 Modifieddate = DateTime.Parse(Row["MODIFIEDDATE"].ToString()).Date.ToString("dd/MM/yyyy").ToString(),
                                                             }).ToList<AndroidDataContract.Assessmenttestbasis_Athleteinfodetails>();


                    // Table 19 becomes LstGameattributemetadata. Like table 9, it has no client
                    // code and no audit columns.
                    Assessmenttest.LstGameattributemetadata = (from System.Data.DataRow Row in dtSet_Sync.Tables[19].Rows
                                                               select new AndroidDataContract.Assessmenttestbasis_Gameattributemetadata
                                                    {
                                                        // With no date fields here, only a missing column or
                                                        // a missing table can make this mapping fail.
                                                        Attributevaluecode = Row["ATTRIBUTEVALUECODE"].ToString(),
                                                        Attributevaluedescription = Row["ATTRIBUTEVALUEDESCRIPTION"].ToString(),
                                                        Gametype = Row["GAMETYPE"].ToString(),
                                                        Attributecode = Row["ATTRIBUTECODE"].ToString(),
                                                        Attributedescription = Row["ATTRIBUTEDESCRIPTION"].ToString(),
                                                        Inputtype = Row["INPUTTYPE"].ToString()
                                                    }).ToList<AndroidDataContract.Assessmenttestbasis_Gameattributemetadata>();


                    // Table 20 becomes LstTestscgoal, one entry per client code and test code row.
                    Assessmenttest.LstTestscgoal = (from System.Data.DataRow Row in dtSet_Sync.Tables[20].Rows
                                                    select new AndroidDataContract.Assessmenttestbasis_Testscgoal
                                                     {
                                                         // MIN and MAX stay strings. A NULL bound arrives as
                                                         // an empty string, and no ordering between the two
                                                         // values is checked.
                                                         Clientcode = Row["CLIENTCODE"].ToString(),
                                                         Testcode = Row["TESTCODE"].ToString(),
                                                         Min = Row["MIN"].ToString(),
                                                         Max = Row["MAX"].ToString(),
                                                         Recordstatus = Row["RECORDSTATUS"].ToString(),
                                                         Createdby = Row["CREATEDBY"].ToString(),
                                                         Createddate = DateTime.Parse(Row["CREATEDDATE"].ToString()).Date.ToString("dd/MM/yyyy").ToString(),
                                                         Modifiedby = Row["MODIFIEDBY"].ToString(),
                                                         Modifieddate = DateTime.Parse(Row["MODIFIEDDATE"].ToString()).Date.ToString("dd/MM/yyyy").ToString(),
                                                     }).ToList<AndroidDataContract.Assessmenttestbasis_Testscgoal>();

                    // Table 21 becomes LstTeam. Its contract type uses PascalCase property names,
                    // unlike the other lists filled here.
                    Assessmenttest.LstTeam = (from System.Data.DataRow Row in dtSet_Sync.Tables[21].Rows
                                              select new AndroidDataContract.AssessmentTeamList
                                             {
                                                 // Only CREATEDDATE is parsed in this table, and
                                                 // there are no modified-by or modified-date fields.
                                                 // So only a NULL CREATEDDATE can raise a
                                                 // FormatException in this mapping.
                                                 ClientCode = Row["CLIENTCODE"].ToString(),
                                                 TeamCode = Row["TEAMCODE"].ToString(),
                                                 TeamName = Row["TEAMNAME"].ToString(),
                                                 TeamShortName = Row["TEAMSHORTNAME"].ToString(),
                                                 Game = Row["GAME"].ToString(),
                                                 RecordStatus = Row["RECORDSTATUS"].ToString(),
                                                 CreatedBy = Row["CREATEDBY"].ToString(),
                                                 CreatedDate = DateTime.Parse(Row["CREATEDDATE"].ToString()).Date.ToString("dd/MM/yyyy").ToString(),
                                             }).ToList<AndroidDataContract.AssessmentTeamList>();

                    // Table 22 becomes LstSupportStaff, read by member code and mapped before the
                    // assessment entries.
                    Assessmenttest.LstSupportStaff = (from System.Data.DataRow Row in dtSet_Sync.Tables[22].Rows
                                                      select new AndroidDataContract.AssessmentSupportStaff
                                             {
                                                 // STAFFTYPE and LEVELS are copied as text for each
                                                 // member code; the two audit dates are the only
                                                 // parsed fields.
                                                 Clientcode = Row["CLIENTCODE"].ToString(),
                                                 MemberCode = Row["MEMBERCODE"].ToString(),
                                                 StaffType = Row["STAFFTYPE"].ToString(),
                                                 Levels = Row["LEVELS"].ToString(),
                                                 Recordstatus = Row["RECORDSTATUS"].ToString(),
                                                 Createdby = Row["CREATEDBY"].ToString(),
                                                 Createddate = DateTime.Parse(Row["CREATEDDATE"].ToString()).Date.ToString("dd/MM/yyyy").ToString(),
                                                 Modifiedby = Row["MODIFIEDBY"].ToString(),
                                                 Modifieddate = DateTime.Parse(Row["MODIFIEDDATE"].ToString()).Date.ToString("dd/MM/yyyy").ToString(),
                                             }).ToList<AndroidDataContract.AssessmentSupportStaff>();



                    // Table 23 becomes LstAssessmententryCurrDate, the last result set and the
                    // only one with numeric conversions. Because it is mapped last, a failure here
                    // leaves every earlier list already assigned when the catch runs.
                    // Convert.ToDecimal also throws OverflowException for text outside the decimal
                    // range.
                    Assessmenttest.LstAssessmententryCurrDate = (from System.Data.DataRow Row in dtSet_Sync.Tables[23].Rows
                                                                 select new AndroidDataContract.AssessmentTestBasis_AssesssmentEnty
                                                    {
                                                        // Dates here use yyyy/MM/dd, so day 5 of month 3
                                                        // becomes the four-digit year followed by /03/05.
                                                        // The 27 fields from LEFT1 to CENTRAL9 go through
                                                        // Convert.ToDecimal in the current culture, so 12.5
                                                        // parses to 12.5m where the period is the decimal
                                                        // separator. A NULL gives an empty string and
                                                        // FormatException, failing the whole call. LEFT,
                                                        // RIGHT, CENTRAL, VALUE and IGNORED stay text.
                                                        Clientcode = Row["CLIENTCODE"].ToString(),
                                                        Assessmententrycode = Row["ASSESSMENTENTRYCODE"].ToString(),
                                                        Modulecode = Row["MODULECODE"].ToString(),
                                                        Assessmentcode = Row["ASSESSMENTCODE"].ToString(),
                                                        Assessmenttestcode = Row["ASSESSMENTTESTCODE"].ToString(),
                                                        Assessmenttesttypecode = Row["ASSESSMENTTESTTYPECODE"].ToString(),
                                                        Assessmenttesttypescreencode = Row["ASSESSMENTTESTTYPESCREENCODE"].ToString(),
                                                        Version = Row["VERSION"].ToString(),
                                                        Assessor = Row["ASSESSOR"].ToString(),
                                                        Playercode = Row["PLAYERCODE"].ToString(),
                                                        Assessmententrydate = DateTime.Parse(Row["ASSESSMENTENTRYDATE"].ToString()).Date.ToString("yyyy/MM/dd").ToString(),
                                                        Left = Row["LEFT"].ToString(),
                                                        Right = Row["RIGHT"].ToString(),
                                                        Central = Row["CENTRAL"].ToString(),
                                                        Left1 = Convert.ToDecimal(Row["LEFT1"].ToString()),
                                                        Left2 = Convert.ToDecimal(Row["LEFT2"].ToString()),
                                                        Left3 = Convert.ToDecimal(Row["LEFT3"].ToString()),
                                                        Left4 = Convert.ToDecimal(Row["LEFT4"].ToString()),
                                                        Left5 = Convert.ToDecimal(Row["LEFT5"].ToString()),
                                                        Left6 = Convert.ToDecimal(Row["LEFT6"].ToString()),
                                                        Left7 = Convert.ToDecimal(Row["LEFT7"].ToString()),
                                                        Left8 = Convert.ToDecimal(Row["LEFT8"].ToString()),
                                                        Left9 = Convert.ToDecimal(Row["LEFT9"].ToString()),
                                                        Right1 = Convert.ToDecimal(Row["RIGHT1"].ToString()),
                                                        Right2 = Convert.ToDecimal(Row["RIGHT2"].ToString()),
                                                        Right3 = Convert.ToDecimal(Row["RIGHT3"].ToString()),
                                                        Right4 = Convert.ToDecimal(Row["RIGHT4"].ToString()),
                                                        Right5 = Convert.ToDecimal(Row["RIGHT5"].ToString()),
                                                        Right6 = Convert.ToDecimal(Row["RIGHT6"].ToString()),
                                                        Right7 = Convert.ToDecimal(Row["RIGHT7"].ToString()),
                                                        Right8 = Convert.ToDecimal(Row["RIGHT8"].ToString()),
                                                        Right9 = Convert.ToDecimal(Row["RIGHT9"].ToString()),
                                                        Central1 = Convert.ToDecimal(Row["CENTRAL1"].ToString()),
                                                        Central2 = Convert.ToDecimal(Row["CENTRAL2"].ToString()),
                                                        Central3 = Convert.ToDecimal(Row["CENTRAL3"].ToString()),
                                                        Central4 = Convert.ToDecimal(Row["CENTRAL4"].ToString()),
                                                        Central5 = Convert.ToDecimal(Row["CENTRAL5"].ToString()),
                                                        Central6 = Convert.ToDecimal(Row["CENTRAL6"].ToString()),
                                                        Central7 = Convert.ToDecimal(Row["CENTRAL7"].ToString()),
                                                        Central8 = Convert.ToDecimal(Row["CENTRAL8"].ToString()),
                                                        Central9 = Convert.ToDecimal(Row["CENTRAL9"].ToString()),
                                                        Value = Row["VALUE"].ToString(),
                                                        Remarks = Row["REMARKS"].ToString(),
                                                        Inference = Row["INFERENCE"].ToString(),
                                                        Units = Row["UNITS"].ToString(),
                                                        Description = Row["DESCRIPTION"].ToString(),
                                                        Recordstatus = Row["RECORDSTATUS"].ToString(),
                                                        Createdby = Row["CREATEDBY"].ToString(),
                                                        Createddate = DateTime.Parse(Row["CREATEDDATE"].ToString()).Date.ToString("yyyy/MM/dd").ToString(),
                                                        Modifiedby = Row["MODIFIEDBY"].ToString(),
                                                        Modifieddate = DateTime.Parse(Row["MODIFIEDDATE"].ToString()).Date.ToString("yyyy/MM/dd").ToString(),
                                                        isIgnored = Row["IGNORED"].ToString()
                                                    }).ToList<AndroidDataContract.AssessmentTestBasis_AssesssmentEnty>();
                }
            }
            catch (Exception Ex)
            {
                // Reached only on failure, after the using block has disposed the connection.
                // Lists assigned before the failing statement stay on the object, so a false
                // Status can come with partly filled data.
                Assessmenttest.Status = false;
                // Keeps only the exception's Message and drops its type and stack trace. An
                // IndexOutOfRangeException from a missing result set and a FormatException from a
                // NULL date reach the client only as their message text.
                Assessmenttest.Message = Ex.Message;
            }
            // Runs on both paths, so any exception the catch could record still yields a
            // serialized object instead of a service fault. CommonUtils.WriteJson decides the
            // stream's content and encoding.
            return CommonUtils.WriteJson(Assessmenttest);
        }   
    }
}
