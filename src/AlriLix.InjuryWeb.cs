/*
 * Three service methods that each run one SQL Server stored procedure, load every result set into
 * a DataSet through a SqlDataAdapter, and copy rows by table index and column name into
 * data-contract objects. The objects are serialized to a JSON stream by CommonUtils.WriteJson. The
 * methods share no state besides the Connectionstring member, and none of them depends on another
 * being called first. Each method catches every exception. DELETEILLNESSWEB marks failure only on
 * its argument object, while the other two methods put a false Status and the exception message
 * into the returned payload.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Runtime.Serialization.Json;
using System.Security.Cryptography;
using System.Net.Mail;
using System.Web;
using Microsoft.SqlServer.Server;
using ALRILIX.DataContract;
using System.Web.Script.Serialization;
namespace ALRILIX
{
    public partial class AlriLix : IAlriLix
    {
        #region "Injury create"

        /// <summary>
        /// Runs SELNORIX_ILLNESSDETAILS_DELETE for one illness code, creator and client, and
        /// returns the illness rows from the procedure's second result set as a JSON array. The
        /// success flag is written onto the argument object, not into the stream. The list is
        /// created outside the try, so a failure partway through the rows still returns the rows
        /// mapped before the exception.
        /// </summary>
        public Stream DELETEILLNESSWEB(illnessWebCrud _illnessWebCurd)
        {
            List<illnessWebCrud> lstIllnessWeb = new List<illnessWebCrud>();
            try
            {
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    SqlCommand cmd = new SqlCommand("SELNORIX_ILLNESSDETAILS_DELETE", conn);
                    // The adapter keeps a reference to cmd, so the parameters added below still
                    // reach the procedure when Fill executes it.
                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@ILLNESSCODE", SqlDbType.NVarChar).Value = _illnessWebCurd.IllnessCode;
                    cmd.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = _illnessWebCurd.CreatedBy;
                    cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = _illnessWebCurd.ClientCode;
                    // The connection is opened explicitly, so Fill leaves it open; the using block
                    // closes it when the block exits, including on an exception.
                    conn.Open();
                    DataSet _ds = new DataSet();
                    // Fill stores each result set the procedure returns as its own table, in the
                    // order returned: the first becomes Tables[0], the second Tables[1], and so
                    // on.
                    da.Fill(_ds);

                    //Status
                    foreach (DataRow drGameStatus in _ds.Tables[1].Rows)
                    {
                        // Only Tables[1] is read and Tables[0] is ignored. If the procedure
                        // returns fewer than two result sets, the indexer throws and the catch
                        // below reports failure with an empty list.
                        illnessWebCrud _illnessWebCrudstatus = new illnessWebCrud();
                        // Every column name read in this loop must exist in the result set, or the
                        // row indexer throws and the loop stops. A DBNull value becomes an empty
                        // string through ToString.
                        _illnessWebCrudstatus.IllnessCode = drGameStatus["ILLNESSCODE"].ToString();
                        _illnessWebCrudstatus.GameCode = drGameStatus["GAMECODE"].ToString();
                        _illnessWebCrudstatus.TeamCode = drGameStatus["TEAMCODE"].ToString();
                        _illnessWebCrudstatus.PlayerCode = drGameStatus["PLAYERCODE"].ToString();
                        _illnessWebCrudstatus.DateofOnset = drGameStatus["DATEONSET"].ToString();
                        _illnessWebCrudstatus.IllnessName = drGameStatus["ILLNESSNAME"].ToString();
                        _illnessWebCrudstatus.ChiefCompliant = drGameStatus["CHIEFCOMPLIANT"].ToString();
                        _illnessWebCrudstatus.AffectedSystem = drGameStatus["AFFECTEDSYSTEMCODE"].ToString();
                        _illnessWebCrudstatus.MainSymptom = drGameStatus["MAINSYMPTOMCODE"].ToString();
                       _illnessWebCrudstatus.Causeofillness = drGameStatus["CAUSEOFILLNESS"].ToString();
                       _illnessWebCrudstatus.ExpertOpinionTaken = drGameStatus["EXPERTOPINIONTAKEN"].ToString();
                       _illnessWebCrudstatus.RecurrentIllness = drGameStatus["RECURRENTILLNESS"].ToString();
                       _illnessWebCrudstatus.IllnessType = drGameStatus["ILLNESSTYPE"].ToString();
                       _illnessWebCrudstatus.XRaysName = drGameStatus["XRAYS"].ToString();
                       _illnessWebCrudstatus.CTScansName = drGameStatus["CTSCANS"].ToString();
                       _illnessWebCrudstatus.MriScansName = drGameStatus["MRISCANS"].ToString();
                       _illnessWebCrudstatus.PlayerName = drGameStatus["PLAYERNAME"].ToString();
                        _illnessWebCrudstatus.BloodTestName = drGameStatus["BLOODTEST"].ToString();
                        _illnessWebCrudstatus.CreatedBy = drGameStatus["CREATEDBY"].ToString();
                        string recovery = drGameStatus["EXPECTEDDATEOFRECOVERY"].ToString();
                        // A NULL recovery date reaches here as an empty string and stays empty.
                        // Any other value is parsed and re-rendered with the current culture's
                        // short date pattern, which drops the time part. An unparseable value
                        // throws and ends the loop.
                        _illnessWebCrudstatus.ExpectedDateofRecovery = recovery == "" ? "" : Convert.ToDateTime(recovery).ToShortDateString();
                        lstIllnessWeb.Add(_illnessWebCrudstatus);
                        
                    }

                    // Set only after every row is mapped, so true means the procedure ran and all
                    // returned rows converted.
                    _illnessWebCurd.Status = true;
                }
               
            }
            catch (Exception)
            {
                // The exception is discarded, and the caller's JSON carries no error text for this
                // path.
                _illnessWebCurd.Status = false;
             
            }
            // Runs on both paths, so a failure yields an empty or partial array rather than an
            // error object.
            return CommonUtils.WriteJson(lstIllnessWeb);
        }

        /// <summary>
        /// Loads the injury screen's data in one call. Result sets are read by fixed index: 0
        /// cases, 1 types, 2 locations, 3 occurrences, 4 games, 5 injury records, 6 players, 7
        /// teams, 8 sites, 9 sides and 10 a second location list. The procedure must return at
        /// least eleven result sets, or the indexer throws and the payload returns with Status
        /// false.
        /// </summary>
        public Stream FETCHLOADINJURYWEB(illnessWebCrud illnessWebCrud)
        {
            // Created before the try so the catch can still set Status and Message on the same
            // object that is serialized.
            ListInjuryWeb listInj = new ListInjuryWeb();
            try
            {
                List<InjuryWeb> lstInjuryWeb = new List<InjuryWeb>();
                List<InjuryCase> lstInjuryCase = new List<InjuryCase>();
                List<InjurySite1> lstinjurySite = new List<InjurySite1>();
                List<InjurySide1> lstinjurySide = new List<InjurySide1>();
                List<InjuryType> lstInjuryType = new List<InjuryType>();
                List<GameInjury> lstGameinjury = new List<GameInjury>();
                List<InjuryLocation> lstinjuryLocation = new List<InjuryLocation>();
                List<InjuryLocation2> lstinjuryLocation2 = new List<InjuryLocation2>();


                List<InjuryOccurance> lstinjuryOccurance = new List<InjuryOccurance>();
                List<GameTeamPlayer> lstTeamPlayer = new List<GameTeamPlayer>();
                List<GameTeamPlayer> lstTeam = new List<GameTeamPlayer>();
            using (SqlConnection conn = new SqlConnection(Connectionstring))
            {
                SqlCommand cmd = new SqlCommand("SELNORIX_INJURY_FETCH", conn);
                SqlDataAdapter da = new SqlDataAdapter(cmd);
                // A timeout of zero lets the command wait with no time limit instead of the
                // default 30 seconds.
                cmd.CommandTimeout = 0;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = illnessWebCrud.ClientCode;
                cmd.Parameters.Add("@USERREFCODE", SqlDbType.NVarChar).Value = illnessWebCrud.Userreferencecode;
 

                DataSet ds = new DataSet();
                // The connection is not opened first, so Fill opens it for the call and closes it
                // again afterwards.
                da.Fill(ds);

                //Injury Case
                foreach (DataRow drIC in ds.Tables[0].Rows)
                {
                    var injuryCase = new InjuryCase();
                    // Most lookup tables share the METASUBCODE and METASUBCODEDESCRIPTION
                    // code-and-text column pair. Each loop maps them onto its own contract type's
                    // field names.
                    injuryCase.InjuryCaseCode = drIC["METASUBCODE"].ToString();
                    injuryCase.InjuryCaseName = drIC["METASUBCODEDESCRIPTION"].ToString();
                    lstInjuryCase.Add(injuryCase);
                }

                //Injury Type
                foreach (DataRow drIC in ds.Tables[1].Rows)
                {
                    var injuryType = new InjuryType();
                    injuryType.InjuryTypeCode = drIC["METASUBCODE"].ToString();
                    injuryType.InjuryTypeName = drIC["METASUBCODEDESCRIPTION"].ToString();
                    lstInjuryType.Add(injuryType);
                }
                //Injury Location
                foreach (DataRow drIC in ds.Tables[2].Rows)
                {
                    var injuryLocation = new InjuryLocation();
                    injuryLocation.MetaSubcode = drIC["METASUBCODE"].ToString();
                    injuryLocation.MetaSubCodeDescription = drIC["METASUBCODEDESCRIPTION"].ToString();
                    // Location rows carry an extra INJURYLOCATION column besides the code and
                    // description pair, and it is copied unchanged.
                    injuryLocation.InjuryLocationCode = drIC["INJURYLOCATION"].ToString();
                    lstinjuryLocation.Add(injuryLocation);
                }

                //InjuryOccurance 
                foreach (DataRow drIC in ds.Tables[3].Rows)
                {
                    var injuryOccurance = new InjuryOccurance();
                    injuryOccurance.MetaSubCode = drIC["METASUBCODE"].ToString();
                    injuryOccurance.MetaSubCodeDescription = drIC["METASUBCODEDESCRIPTION"].ToString();
                    injuryOccurance.InjuryOccuranceCode = drIC["INJURYOCCURANCE"].ToString();
                    lstinjuryOccurance.Add(injuryOccurance);
                }

                //GameInjury
                foreach (DataRow drIC in ds.Tables[4].Rows)
                {
                    var gameInju = new GameInjury();
                    gameInju.GameCode = drIC["METASUBCODE"].ToString();
                    gameInju.GameName = drIC["METASUBCODEDESCRIPTION"].ToString();
                    lstGameinjury.Add(gameInju);
                }

                //InjurySite
                foreach (DataRow drIC in ds.Tables[8].Rows)
                {
                    // Tables 8 to 10 are read before table 5. Each loop fills only its own list,
                    // so the loop order does not matter; only the index-to-list pairing does.
                    var injurysite = new InjurySite1();
                    injurysite.InjurySite = drIC["METASUBCODE"].ToString();
                    injurysite.InjurySiteName1 = drIC["METASUBCODEDESCRIPTION"].ToString();
                    lstinjurySite.Add(injurysite);
                }

                //Injutysides
                foreach (DataRow drIC in ds.Tables[9].Rows)
                {
                    var injurysite = new InjurySide1();
                    injurysite.InjurySide = drIC["METASUBCODE"].ToString();
                    injurysite.InjurySideName1 = drIC["METASUBCODEDESCRIPTION"].ToString();
                    lstinjurySide.Add(injurysite);
                }
                //InjuryLocation2
                foreach (DataRow drIC in ds.Tables[10].Rows)
                {
                    // Same column layout as table 2, but these rows go into a separate list type
                    // whose code field is InjuryLocationCode1.
                    var injuryLocation2 = new InjuryLocation2();
                    injuryLocation2.MetaSubcode = drIC["METASUBCODE"].ToString();
                    injuryLocation2.MetaSubCodeDescription = drIC["METASUBCODEDESCRIPTION"].ToString();
                    injuryLocation2.InjuryLocationCode1 = drIC["INJURYLOCATION"].ToString();
                    lstinjuryLocation2.Add(injuryLocation2);
                }
                //Injury web info
                foreach (DataRow drIC in ds.Tables[5].Rows)
                {
                    var injwebinfo = new InjuryWeb();
                    injwebinfo.InjuryCode = drIC["INJURYCODE"].ToString();
                    injwebinfo.GameCode = drIC["GAMECODE"].ToString();
                    injwebinfo.TeamCode = drIC["TEAMCODE"].ToString();
                    injwebinfo.PlayerCode = drIC["PLAYERCODE"].ToString();
                    injwebinfo.PlayerName = drIC["PLAYERNAME"].ToString();
                    // Assessment and onset dates have no empty check, so a NULL becomes an empty
                    // string and Convert.ToDateTime throws, failing the whole fetch. In the custom
                    // format, "/" is replaced by the current culture's date separator. The output
                    // therefore uses slashes only under cultures whose separator is a slash.
                    injwebinfo.DateOfAssessment = Convert.ToDateTime(drIC["DATEOFASSESSMENT"].ToString()).ToString("MM/dd/yyyy");
                    injwebinfo.OnSetDate = Convert.ToDateTime(drIC["ONSETDATE"].ToString()).ToString("MM/dd/yyyy");
                    injwebinfo.OnSetType = drIC["ONSETTYPE"].ToString();
                    injwebinfo.InjuryName = drIC["INJURYNAME"].ToString();
                    injwebinfo.ChiefCompliant = drIC["CHIEFCOMPLIANT"].ToString();
                    injwebinfo.Vas = drIC["VAS"].ToString();
                    injwebinfo.InjuaryOccuranceCode = drIC["INJURYOCCURANCECODE"].ToString();
                    injwebinfo.InjuaryOccuranceSubCode = drIC["INJURYOCCURANCESUBCODE"].ToString();
                    injwebinfo.InjuryLocationCode = drIC["INJURYLOCATIONCODE"].ToString();
                    injwebinfo.InjuryLocationSubCode = drIC["INJURYLOCATIONSUBCODE"].ToString();
                    injwebinfo.InjurySiteCode = drIC["INJURYSITECODE"].ToString();
                    injwebinfo.InjurySideCode = drIC["INJURYSIDECODE"].ToString();
                    injwebinfo.InjuryTypeCode = drIC["INJURYTYPECODE"].ToString();
                    injwebinfo.InjuryCauseCode = drIC["INJURYCAUSECODE"].ToString();
                    injwebinfo.ExpertOptionTakenCode = drIC["EXPERTOPTIONTAKENCODE"].ToString();
                    injwebinfo.XRaysName = drIC["XRAYS"].ToString();
                    injwebinfo.CTScansName = drIC["CTSCANS"].ToString();
                    injwebinfo.MriScansName = drIC["MRISCANS"].ToString();
                    injwebinfo.CreatedBy = drIC["CREATEDBY"].ToString();
                    injwebinfo.BloodTestName = drIC["BLOODTEST"].ToString();
                    // Unlike the two dates above, the recovery date may be NULL and then maps to
                    // an empty string.
                    injwebinfo.ExpectedDateOfRecovery = string.IsNullOrEmpty(drIC["EXPECTEDDATEOFRECOVERY"].ToString()) ? "" : Convert.ToDateTime(drIC["EXPECTEDDATEOFRECOVERY"].ToString()).ToString("MM/dd/yyyy");
                    injwebinfo.MultiInjury = drIC["MULTIINJURY"].ToString();
                    lstInjuryWeb.Add(injwebinfo);
                }

                //TEAMPLAYEr
                foreach (DataRow drIC in ds.Tables[6].Rows)
                {
                    // GameTeamPlayer is reused for both players and teams. Player rows fill only
                    // the code and name of the player, and team rows fill only the team fields.
                    var player = new GameTeamPlayer();
                    player.PlayerCode = drIC["PLAYERCODE"].ToString();
                    player.PlayerName = drIC["PLAYERNAME"].ToString();
                    lstTeamPlayer.Add(player);
                }

                //Team
                foreach (DataRow drIC in ds.Tables[7].Rows)
                {
                    var team = new GameTeamPlayer();
                    // The team code is read from a column named TEAM, not TEAMCODE as in the
                    // injury records.
                    team.TeamCode = drIC["TEAM"].ToString();
                    team.TeamName = drIC["TEAMNAME"].ToString();
                    lstTeam.Add(team);
                }
                // Reached only after all eleven loops succeed. On any earlier exception, every
                // list property of the payload stays unassigned.
                listInj.Status = true;
                listInj.InjuryWebs = lstInjuryWeb;
                    listInj.lstInjuryCase = lstInjuryCase;
                    listInj.lstInjuryType = lstInjuryType;
                    listInj.lstInjuryLocation = lstinjuryLocation;
                    listInj.lstInjuryLocation2 = lstinjuryLocation2;
                    listInj.lstInjuryOccurance = lstinjuryOccurance;
                    listInj.lstGameInjury = lstGameinjury;
                    listInj.lstInjurySide = lstinjurySide;
                    listInj.lstInjurySite = lstinjurySite;
                    listInj.Players = lstTeamPlayer;
                    listInj.Teams = lstTeam;
                
            }
            }
            catch (Exception ex)
            {
                listInj.Status = false;
                listInj.Message = ex.Message;
            }
            return CommonUtils.WriteJson(listInj);
        }

        /// <summary>
        /// Sends every field of one injury record to SELNORIX_INJURY_INSERT. It returns the
        /// procedure's status text in Message and the injury rows from its second result set in
        /// InjuryWebs. Status true means only that the call and the row mapping threw nothing; the
        /// outcome reported by the procedure is in Message.
        /// </summary>
        public Stream INSERTINJURYWEB(InjuryWeb _InjuryWeb)
        {
            ListInjuryWeb listInj = new ListInjuryWeb();
            // Filled inside the loop but attached to the payload only after the status row is
            // read. A failure at any point leaves InjuryWebs unset.
            List<InjuryWeb> lstInjuryWeb = new List<InjuryWeb>();
            try
            {
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    SqlCommand cmd = new SqlCommand("SELNORIX_INJURY_INSERT", conn);
                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    // Zero removes the command time limit, as in the fetch method.
                    cmd.CommandTimeout = 0;
                    cmd.CommandType = CommandType.StoredProcedure;

                    cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = _InjuryWeb.ClientCode;
                    cmd.Parameters.Add("@GAMECODE", SqlDbType.NVarChar).Value = _InjuryWeb.GameCode;
                    cmd.Parameters.Add("@TEAMCODE", SqlDbType.NVarChar).Value = _InjuryWeb.TeamCode;
                    cmd.Parameters.Add("@PLAYERCODE", SqlDbType.NVarChar).Value = _InjuryWeb.PlayerCode;
                    // The date fields are strings bound to date-typed parameters. SqlClient
                    // converts them when the command executes, and a value it cannot convert
                    // throws and takes the catch path.
                    cmd.Parameters.Add("@DATEOFASSESSMENT", SqlDbType.SmallDateTime).Value = _InjuryWeb.DateOfAssessment;
                    cmd.Parameters.Add("@ONSETDATE", SqlDbType.SmallDateTime).Value = _InjuryWeb.OnSetDate;
                    cmd.Parameters.Add("@ONSETTYPE", SqlDbType.NVarChar).Value = _InjuryWeb.OnSetType;
                    cmd.Parameters.Add("@INJURYNAME", SqlDbType.NVarChar).Value = _InjuryWeb.InjuryName;
                    cmd.Parameters.Add("@CHIEFCOMPLIANT", SqlDbType.NVarChar).Value = _InjuryWeb.ChiefCompliant;
                    cmd.Parameters.Add("@VAS", SqlDbType.NVarChar).Value = _InjuryWeb.Vas;
                    cmd.Parameters.Add("@INJURYOCCURANCECODE", SqlDbType.NVarChar).Value = _InjuryWeb.InjuaryOccuranceCode;
                    cmd.Parameters.Add("@INJURYOCCURANCESUBCODE", SqlDbType.NVarChar).Value = _InjuryWeb.InjuaryOccuranceSubCode;

                    cmd.Parameters.Add("@INJURYLOCATIONCODE", SqlDbType.NVarChar).Value = _InjuryWeb.InjuryLocationCode;
                    cmd.Parameters.Add("@INJURYLOCATIONSUBCODE", SqlDbType.NVarChar).Value = _InjuryWeb.InjuryLocationSubCode;

                    cmd.Parameters.Add("@INJURYSITECODE", SqlDbType.NVarChar).Value = _InjuryWeb.InjurySiteCode;
                    cmd.Parameters.Add("@INJURYSIDECODE", SqlDbType.NVarChar).Value = _InjuryWeb.InjurySideCode;
                    cmd.Parameters.Add("@INJURYTYPECODE", SqlDbType.NVarChar).Value = _InjuryWeb.InjuryTypeCode;

                    cmd.Parameters.Add("@INJURYCAUSECODE", SqlDbType.NVarChar).Value = _InjuryWeb.InjuryCauseCode;
                    cmd.Parameters.Add("@EXPERTOPTIONTAKENCODE", SqlDbType.NVarChar).Value = _InjuryWeb.ExpertOptionTakenCode;
                    cmd.Parameters.Add("@XRAYS", SqlDbType.NVarChar).Value = _InjuryWeb.XRaysName;
                    cmd.Parameters.Add("@CTSCANS", SqlDbType.NVarChar).Value = _InjuryWeb.CTScansName;
                    cmd.Parameters.Add("@MRISCANS", SqlDbType.NVarChar).Value = _InjuryWeb.MriScansName;
                    cmd.Parameters.Add("@BLOODTEST", SqlDbType.NVarChar).Value = _InjuryWeb.BloodTestName;
                    // This parameter is typed Date, without a time part, while the assessment and
                    // onset dates above are SmallDateTime.
                    cmd.Parameters.Add("@EXPECTEDDATEOFRECOVERY", SqlDbType.Date).Value = _InjuryWeb.ExpectedDateOfRecovery;
                    cmd.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = _InjuryWeb.CreatedBy;
                    cmd.Parameters.Add("@MULTIINJURY", SqlDbType.NVarChar).Value = _InjuryWeb.MultiInjury;
                    DataSet ds = new DataSet();
                    // No explicit Open here. Fill opens and closes the connection around this
                    // single execution.
                    da.Fill(ds);
                    // Tables[1] holds the injury rows returned after the insert. They are mapped
                    // the same way as result set 5 of the fetch, including the NULL rule for
                    // dates.
                    foreach (DataRow dr in ds.Tables[1].Rows)
                    {
                        InjuryWeb injureWeb = new InjuryWeb();
                        injureWeb.InjuryCode = dr["INJURYCODE"].ToString();
                        injureWeb.GameCode = dr["GAMECODE"].ToString();
                        injureWeb.TeamCode = dr["TEAMCODE"].ToString();
                        injureWeb.PlayerCode = dr["PLAYERCODE"].ToString();
                        injureWeb.PlayerName = dr["PLAYERNAME"].ToString();
                        // As in the fetch method, a NULL assessment or onset date throws here and
                        // the whole call reports failure even though the procedure has already
                        // run.
                        injureWeb.DateOfAssessment = Convert.ToDateTime(dr["DATEOFASSESSMENT"].ToString()).ToString("MM/dd/yyyy");
                        injureWeb.OnSetDate = Convert.ToDateTime(dr["ONSETDATE"].ToString()).ToString("MM/dd/yyyy");
                        injureWeb.OnSetType = dr["ONSETTYPE"].ToString();
                        injureWeb.InjuryName = dr["INJURYNAME"].ToString();
                        injureWeb.ChiefCompliant = dr["CHIEFCOMPLIANT"].ToString();
                        injureWeb.Vas = dr["VAS"].ToString();
                        injureWeb.InjuaryOccuranceCode = dr["INJURYOCCURANCECODE"].ToString();
                        injureWeb.InjuaryOccuranceSubCode = dr["INJURYOCCURANCESUBCODE"].ToString();
                        injureWeb.InjuryLocationCode = dr["INJURYLOCATIONCODE"].ToString();
                        injureWeb.InjuryLocationSubCode = dr["INJURYLOCATIONSUBCODE"].ToString();
                        injureWeb.InjurySiteCode = dr["INJURYSITECODE"].ToString();
                        injureWeb.InjurySideCode = dr["INJURYSIDECODE"].ToString();
                        injureWeb.InjuryTypeCode = dr["INJURYTYPECODE"].ToString();
                        injureWeb.InjuryCauseCode = dr["INJURYCAUSECODE"].ToString();
                        injureWeb.ExpertOptionTakenCode = dr["EXPERTOPTIONTAKENCODE"].ToString();
                        injureWeb.XRaysName = dr["XRAYS"].ToString();
                        injureWeb.CTScansName = dr["CTSCANS"].ToString();
                        injureWeb.CreatedBy = dr["CREATEDBY"].ToString();
                        injureWeb.MriScansName = dr["MRISCANS"].ToString();
                        injureWeb.BloodTestName = dr["BLOODTEST"].ToString();
                        injureWeb.ExpectedDateOfRecovery = string.IsNullOrEmpty(dr["EXPECTEDDATEOFRECOVERY"].ToString()) ? "" : Convert.ToDateTime(dr["EXPECTEDDATEOFRECOVERY"].ToString()).ToString("MM/dd/yyyy");
                        injureWeb.MultiInjury = dr["MULTIINJURY"].ToString();
                        lstInjuryWeb.Add(injureWeb);
                    }
                    // Reads ERRORSTATUS from the first row of the first result set. If that table
                    // has no rows, Rows[0] throws after the list was built, and the payload
                    // reports failure without any rows.
                    listInj.Message = ds.Tables[0].Rows[0]["ERRORSTATUS"].ToString();
                    listInj.Status = true;
                    listInj.InjuryWebs = lstInjuryWeb;
                }
            }
            catch (Exception ex)
            {
                // Status false here says only that the exception happened in this method. The
                // procedure's changes may already be committed if the failure came from mapping
                // its results.
                listInj.Status = false;
                listInj.Message = ex.Message;
            }
            return CommonUtils.WriteJson(listInj);
        }
        #endregion
    }
}
