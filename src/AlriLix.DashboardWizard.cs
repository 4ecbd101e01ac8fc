/*
 * Each method runs one SQL Server stored procedure, maps the returned result sets into
 * data-contract objects, and serializes the result to a JSON stream with CommonUtils.WriteJson.
 * DASHBORDPLAYERLISTCHANGE fills many lists on the dashboard object it receives, reading result
 * tables by position. DASHBORDWIZARDSAVE runs an insert procedure inside a TransactionScope and
 * returns the rows the procedure reports back. The two FETCHWORKLOADSINGLEREPORT methods read
 * illness and event records for one player. Every method opens its own connection, fills a
 * DataSet, closes the connection and then maps rows, so the methods share no state and need no
 * call order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Web;

using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Data.SqlClient;
using System.Data;
using System.Net.Mail;
using System.Configuration;
using Configuration = System.Configuration.Configuration;
using ALRILIX.DataContract;
using System.Transactions;
using System.Net.Mime;
using System.IO.Compression;

namespace ALRILIX
{
    public partial class AlriLix : IAlriLix
    {
        /// <summary>
        /// Returns the same InputValues object it was given, filled from the
        /// AGAPT_DASHBOARD_PLAYERLIST result sets. Tables are picked by index, so the order of the
        /// procedure's result sets is the contract: 0 profile, 1 wellness, 2 training, 3 to 5
        /// bowling load, 6 to 8 sessions, 9 injuries, 10 workload chart, 11 competitions, 12 player
        /// performance, 16 team performance.
        /// </summary>
        public Stream DASHBORDPLAYERLISTCHANGE(DataContract.DashBoard InputValues)
        {
            try
            {
                // Every list is replaced with a new empty one, so list contents sent by the caller
                // are dropped. A result table with no rows therefore serializes as an empty array,
                // not null.
                InputValues.lstPlayerProfile = new List<PlayerProfile>();
                InputValues.lstPlayerEventSchedule = new List<PlayerEventSchedule>();
                InputValues.lstPlayerPlayerAtlorCtlSeven = new List<PlayerAtlorCtl>();
                InputValues.lstPlayerPlayerAtlorCtlTwentyeight = new List<PlayerAtlorCtl>();
                InputValues.lstPlayerUpcomingCompetition = new List<PlayerUpcomingCompetition>();
                InputValues.lstPlayerRecentPerformance = new List<PlayerRecentPerformance>();
                InputValues.lstTeamRecentPerformance = new List<TeamRecentPerformance>();
                InputValues.lstPlayerInjuriesMajor = new List<PlayerInjuries>();
                InputValues.lstPlayerInjuriesMinor = new List<PlayerInjuries>();
                InputValues.lstTeamDetails = new List<TeamDetails>();
                InputValues.lstBowlingLoadDaily = new List<BowlingLoad>();
                InputValues.lstBowlingLoadWeek = new List<BowlingLoad>();
                InputValues.lstBowlingLoadMonth = new List<BowlingLoad>();
                InputValues.lstSessionDetailsDaily = new List<SessionDetails>();
                InputValues.lstSessionDetailsWeek = new List<SessionDetails>();
                InputValues.lstSessionDetailsMonth = new List<SessionDetails>();
                InputValues.lstPlayerDashBoardWR = new List<PlayerDashBoardWR>();
                InputValues.lstPlayerDashBoardTR = new List<PlayerDashBoardTR>();
                InputValues.lstPlayerDashBoardInjury = new List<PlayerDashBoardInjury>();
                InputValues.BarValuelst = new List<string>();
                InputValues.DateValuelst = new List<string>();
                InputValues.TrainingLoadlst = new List<string>();
                InputValues.SevenDayAvglst = new List<string>();
                InputValues.ATLCTLDatelst = new List<string>();
                InputValues.lstFetchDashbordwizard = new List<DashboardWizard>();
                using (SqlConnection destinationConnection = new SqlConnection(Connectionstring))
                {
                    // The adapter is bound to the command before the parameters and command type
                    // are set. This works because the command only runs when Fill is called below.
                    SqlCommand command = new SqlCommand("AGAPT_DASHBOARD_PLAYERLIST", destinationConnection);
                    SqlDataAdapter sda = new SqlDataAdapter(command);
                    // The connection is opened before Fill, so Fill leaves it open. The explicit
                    // Close after Fill releases it before row mapping starts, though the using
                    // block would also dispose it.
                    destinationConnection.Open();
                    command.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = InputValues.Clientcode;
                    command.Parameters.Add("@USERCODE", SqlDbType.NVarChar).Value = InputValues.Usercode;
					command.Parameters.Add("@PLAYERCODE", SqlDbType.NVarChar).Value = InputValues.PlayerCode;
					command.Parameters.Add("@TEAMCODE", SqlDbType.NVarChar).Value = InputValues.TeamCode;
                    command.CommandType = CommandType.StoredProcedure;
                    DataSet ds = new DataSet();
                    sda.Fill(ds);
                    destinationConnection.Close();
                    // Fill creates one DataTable per result set. If the procedure returns fewer
                    // sets than an index used below, ds.Tables[n] throws, the catch reports Status
                    // false, and any lists filled before that point keep their rows.
                    if (ds != null)
                    {
                        foreach (DataRow dr in ds.Tables[0].Rows)
                        {
                            PlayerProfile PlayerDetails = new PlayerProfile();

                            PlayerDetails.PlayerUser = dr["NAME"].ToString();
                            // Keeps only the first 10 characters of the DOB text. For example,
                            // "14/03/1995 00:00:00" becomes "14/03/1995". Shorter values pass
                            // through unchanged, including the empty string that DBNull gives.
                            PlayerDetails.PlayerDOB = dr["DOB"].ToString().Length >= 10 ? dr["DOB"].ToString().Substring(0, 10) : dr["DOB"].ToString();
                            PlayerDetails.PlayerCountry = dr["COUNTRY"].ToString();
                            PlayerDetails.PlayerNationality = dr["NATIONALITY"].ToString();
                            PlayerDetails.PlayerBirthPlace = dr["BIRTHPLACE"].ToString();
                            // PlayerPhoto keeps the raw column value, while PlayerImage below
                            // prefixes it with the PHOTO_PATH app setting and "/". Both fall back
                            // to the same placeholder image when the column is empty or DBNull.
                            PlayerDetails.PlayerPhoto = string.IsNullOrEmpty(dr["PHOTO"].ToString()) ? "assets/images/team-players/ind/no-img.png" : dr["PHOTO"].ToString();
                            PlayerDetails.PlayerImage = string.IsNullOrEmpty(dr["PHOTO"].ToString()) ? "assets/images/team-players/ind/no-img.png" : ConfigurationManager.AppSettings["PHOTO_PATH"] + "/"+ dr["PHOTO"].ToString(); 
                            // TrimStart and TrimEnd strip every leading and trailing comma, so
                            // ",T1,T2," becomes "T1,T2". Inner commas are kept.
                            PlayerDetails.PlayerTeam = dr["TEAM"].ToString().TrimStart(',').TrimEnd(',');
                            PlayerDetails.PlayerGame = dr["GAME"].ToString().TrimStart(',').TrimEnd(',');
                            PlayerDetails.PlayerHeight = dr["HEIGHT"].ToString();
                            PlayerDetails.PlayerWeight = dr["WEIGHT"].ToString();
                            InputValues.lstPlayerProfile.Add(PlayerDetails);
                        }
                        foreach (DataRow dr in ds.Tables[1].Rows)
                        {
                            PlayerDashBoardWR playerDetails = new PlayerDashBoardWR();
                            playerDetails.wellnessdate = dr["WELLNESSDATE"].ToString();
                            playerDetails.wellnessrating = dr["WELLNESSRATING"].ToString();
                            InputValues.lstPlayerDashBoardWR.Add(playerDetails);
                        }
                        foreach (DataRow dr in ds.Tables[2].Rows)
                        {
                            PlayerDashBoardTR playerDetails = new PlayerDashBoardTR();
                            playerDetails.trainingdate = dr["TRAININGDATE"].ToString();
                            playerDetails.trainingrating = dr["TRAININGRATING"].ToString();
                            InputValues.lstPlayerDashBoardTR.Add(playerDetails);
                        }
                        foreach (DataRow dr in ds.Tables[3].Rows)
                        {
                            // Tables 3, 4 and 5 all produce BowlingLoad objects in separate daily,
                            // weekly and monthly lists. Each row sets only the two fields for its
                            // own period, and the other fields keep their defaults. Tables 6 to 8
                            // follow the same pattern for SessionDetails.
                            BowlingLoad PlayerDetails = new BowlingLoad();
                            PlayerDetails.BLDailyDate = dr["BLDAILYDATE"].ToString();
                            PlayerDetails.BLDailyBallCount = dr["BLDAILYBALLCOUNT"].ToString();                                                      
                            InputValues.lstBowlingLoadDaily.Add(PlayerDetails);
                        }
                        foreach (DataRow dr in ds.Tables[4].Rows)
                        {
                            BowlingLoad PlayerDetails = new BowlingLoad();
                            PlayerDetails.BLWeek = dr["BLDAILYWEEK"].ToString();
                            PlayerDetails.BLWeekCount = dr["BLWEEKBALLCOUNT"].ToString();                           
                            InputValues.lstBowlingLoadWeek.Add(PlayerDetails);
                        }
                        foreach (DataRow dr in ds.Tables[5].Rows)
                        {
                            BowlingLoad PlayerDetails = new BowlingLoad();
                            PlayerDetails.BLMonth = dr["BLMONTH"].ToString();
                            PlayerDetails.BLMonthBallCount = dr["BLMONTHBALLCOUNT"].ToString();                          
                            InputValues.lstBowlingLoadMonth.Add(PlayerDetails);
                        }
                        foreach (DataRow dr in ds.Tables[6].Rows)
                        {
                            SessionDetails PlayerDetails = new SessionDetails();
                            PlayerDetails.SDDailyDate = dr["SDDAILYDATE"].ToString();
                            PlayerDetails.SDDailyBallCount = dr["SDDAILYBALLCOUNT"].ToString();
                            InputValues.lstSessionDetailsDaily.Add(PlayerDetails);
                        }
                        foreach (DataRow dr in ds.Tables[7].Rows)
                        {
                            SessionDetails PlayerDetails = new SessionDetails();
                            PlayerDetails.SDWeek = dr["SDDAILYWEEK"].ToString();
                            PlayerDetails.SDWeekCount = dr["SDWEEKBALLCOUNT"].ToString();
                            InputValues.lstSessionDetailsWeek.Add(PlayerDetails);
                        }
                        foreach (DataRow dr in ds.Tables[8].Rows)
                        {
                            SessionDetails PlayerDetails = new SessionDetails();
                            PlayerDetails.SDMonth = dr["SDMONTH"].ToString();
                            PlayerDetails.SDMonthBallCount = dr["SDMONTHBALLCOUNT"].ToString();
                            InputValues.lstSessionDetailsMonth.Add(PlayerDetails);
                        }
                        foreach (DataRow dr in ds.Tables[9].Rows)
                        {
                            PlayerDashBoardInjury playerDetails = new PlayerDashBoardInjury();
                            playerDetails.onsetdate = dr["ONSETDATE"].ToString();
                            playerDetails.injuryname = dr["INJURYNAME"].ToString();
                            InputValues.lstPlayerDashBoardInjury.Add(playerDetails);
                        }
                        foreach (DataRow dr in ds.Tables[10].Rows)
                        {
                            // Table 10 feeds three parallel string lists, adding one entry to each
                            // per row, so index i in each list refers to the same row.
                            // Convert.ToDateTime throws on DBNull, and ToShortDateString formats
                            // with the server's current culture.
                            string BarValue = Convert.ToDateTime(dr["WORKLOADDATE"]).ToShortDateString();
                            InputValues.ATLCTLDatelst.Add(BarValue);
                            InputValues.TrainingLoadlst.Add(dr["TOTTRAININGLOAD"].ToString());
                            InputValues.SevenDayAvglst.Add(dr["SEVENDAYAVG"].ToString());
                        }
                        // id numbers the competitions from 1 in result-set order. Three rows get
                        // IDs "1", "2" and "3".
                        int id = 0;
                        foreach (DataRow dr in ds.Tables[11].Rows)
                        { 
                            id = id + 1;
                            
                            PlayerUpcomingCompetition PlayerDetails = new PlayerUpcomingCompetition();                           
                            PlayerDetails.ID = id.ToString();
                            PlayerDetails.Competition = dr["COMPETITIONNAME"].ToString();
                            // The STARTDATE text is parsed with the current culture before
                            // ToUnixTime runs. An empty value throws FormatException, which ends
                            // the whole method in the catch.
                            PlayerDetails.Date = Convert.ToDateTime(dr["STARTDATE"].ToString()).ToUnixTime();
                            PlayerDetails.MatchType = dr["MATCHTYPE"].ToString();
                            InputValues.lstPlayerUpcomingCompetition.Add(PlayerDetails);
                        }
                        // Removes duplicate rows from table 12, keeping the first row for each
                        // (PLAYERCODE, DATE) pair in original order. For example, rows (P1,d1,A),
                        // (P1,d1,B) and (P1,d2,C) leave A and C. CopyToDataTable throws on an
                        // empty sequence, so an empty table is replaced by Clone, which copies
                        // only the schema. Field<DateTime> throws if DATE is DBNull.
                        DataTable dtt = ds.Tables[12].Rows.Count > 0 ? ds.Tables[12].AsEnumerable().GroupBy(r => new { PLAYERCODE = r.Field<string>("PLAYERCODE"), DATE = r.Field<DateTime>("DATE") }).Select(g => g.First()).CopyToDataTable() : ds.Tables[12].Clone();
                        foreach (DataRow dr in dtt.Rows)
                        {
                            PlayerRecentPerformance PlayerDetails = new PlayerRecentPerformance();
                            PlayerDetails.Test = dr["TEST"].ToString();
                            PlayerDetails.x = Convert.ToDateTime(dr["DATE"].ToString()).ToShortDateString().ToString();
                            PlayerDetails.z = dr["NAME"].ToString();
                            // TOTALVALUES is parsed as a double using the current culture. An
                            // empty or DBNull value throws FormatException and sends the method to
                            // the catch.
                            PlayerDetails.y = Convert.ToDouble(dr["TOTALVALUES"].ToString());
                            PlayerDetails.TestCode = dr["TESTCODE"].ToString();
							InputValues.lstPlayerRecentPerformance.Add(PlayerDetails);
                        }
                        foreach(DataRow dr in ds.Tables[16].Rows)
                        {
                            TeamRecentPerformance PlayerDetails = new TeamRecentPerformance();
                            PlayerDetails.Test = dr["TEST"].ToString();
                            // Both x and TeamCode take TEAMCODE. z is the raw DATE text, not
                            // reformatted as in the player version above.
                            PlayerDetails.x = dr["TEAMCODE"].ToString();
                            PlayerDetails.z = dr["DATE"].ToString();
                            PlayerDetails.y =Convert.ToDouble( dr["TOTALVALUES"].ToString());
                            PlayerDetails.TeamCode = dr["TEAMCODE"].ToString();
                            InputValues.lstTeamRecentPerformance.Add(PlayerDetails);
                        }
                        // Status becomes true only after every table has been mapped without an
                        // exception.
                        InputValues.Status = true;
                        InputValues.Message = "Success";
                    }
                }
            }
            catch (Exception ex)
            {
                // On failure the object is still serialized and returned, with partially filled
                // lists. Callers must check Status rather than rely on empty lists.
                InputValues.Status = false;
                InputValues.Message = ex.Message.ToString();
            }
            return CommonUtils.WriteJson(InputValues);
        }
        /// <summary>
        /// Calls AGAPT_INSERTDASHBOARDWIZARDVIEW with the caller's codes, widget name and search
        /// id. Table 0 carries the outcome in ERRORSTATUS, and table 1 carries the rows returned to
        /// the caller when the outcome is SUCCESS.
        /// </summary>
        public Stream DASHBORDWIZARDSAVE(DataContract.ScreenPermission Pram)
        {
            DataSet ds2 = new DataSet();
            DataContract.ScreenPermission_DC PermissionDC = new ScreenPermission_DC();
            PermissionDC.lstFetchDashbordwizard = new List<ScreenPermission>();
            try
            {
                // The connection is opened inside the scope, so it enlists in the ambient
                // transaction. The insert commits only if scope.Complete runs before the scope is
                // disposed. An exception thrown earlier skips Complete, and disposal rolls the
                // insert back.
                using (TransactionScope scope = new TransactionScope())
                {
                    using (SqlConnection destinationConnection = new SqlConnection(Connectionstring))
                    {
                        destinationConnection.Open();
                        SqlCommand objCommand3 = new SqlCommand("AGAPT_INSERTDASHBOARDWIZARDVIEW", destinationConnection);
                        objCommand3.CommandType = CommandType.StoredProcedure;
                        objCommand3.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Pram.Clientcode;
                        objCommand3.Parameters.Add("@USERCODE", SqlDbType.NVarChar).Value = Pram.Usercode;
                        objCommand3.Parameters.Add("@WIDGETNAME", SqlDbType.NVarChar).Value = Pram.WindowCode;
                        objCommand3.Parameters.Add("@PLAYERCODE", SqlDbType.NVarChar).Value = Pram.PlayerCode;
                        objCommand3.Parameters.Add("@SEARCHID", SqlDbType.NVarChar).Value = Pram.searchId;
                        // The role code is a fixed literal for every call and is not taken from
                        // Pram.
                        objCommand3.Parameters.Add("@ROLECODE", SqlDbType.NVarChar).Value = "ROL0000003";                     
                        SqlDataAdapter da2 = new SqlDataAdapter(objCommand3);
                        da2.Fill(ds2);
                        destinationConnection.Close();
                        // Status is set true only when table 0 has a row whose ERRORSTATUS is
                        // exactly "SUCCESS", compared case-sensitively. Any other outcome still
                        // reaches scope.Complete, so whatever the procedure did is committed, and
                        // the response carries no Message.
                        if (ds2.Tables.Count > 0 && ds2.Tables[0].Rows.Count > 0)
                        {
                            if (ds2.Tables[0].Rows[0]["ERRORSTATUS"].ToString() == "SUCCESS")
                            {
                                // Reading Tables[1] assumes the procedure returns a second result
                                // set on success. If it does not, the method throws, the
                                // transaction rolls back, and the exception text is returned in
                                // Message.
                                foreach (DataRow dr in ds2.Tables[1].Rows)
                                {
                                    ScreenPermission windowDetails = new ScreenPermission();                               
                                        windowDetails.Clientcode = dr["CLIENTCODE"].ToString();
                                        windowDetails.Usercode = dr["USERCODE"].ToString();
                                        windowDetails.ID = dr["ID"].ToString();
                                    PermissionDC.lstFetchDashbordwizard.Add(windowDetails);
                                }
                                // No Message is set on success; only Status and the list are
                                // filled.
                                PermissionDC.Status = true;
                            }
                        }
                    }
                    scope.Complete();
                }

            }
            catch (Exception ex)
            {
                PermissionDC.Status = false;
                PermissionDC.Message = ex.Message.ToString();
            }
            return CommonUtils.WriteJson(PermissionDC);
        }
        /// <summary>
        /// Builds a one-player illness report from AGAPT_SINGLEPLAYERILLNESSDATA_REPORT. Table 2
        /// supplies the athlete name, table 0 the illness records and table 1 the events in the
        /// period, each mapped into its own list.
        /// </summary>
        public Stream FETCHWORKLOADSINGLEREPORT1(DataContract.IllnessDataReport_DC Pram)
        {
            IllnessDataReport_DC IllnessdailyDetails = new IllnessDataReport_DC();
            IllnessdailyDetails.lstSinglePlayerDailyView = new List<IllnessDataReport>();
            IllnessdailyDetails.lstSinglePlayerDailyView1 = new List<IllnessDataReport>();
            IllnessdailyDetails.lstSinglePlayerDailyView2 = new List<IllnessDataReport>();
            try
            {
                using (SqlConnection Connection = new SqlConnection(Connectionstring))
                {
                    SqlCommand objCommand3 = new SqlCommand("AGAPT_SINGLEPLAYERILLNESSDATA_REPORT", Connection);
                    SqlDataAdapter sqldap3 = new SqlDataAdapter(objCommand3);
                    Connection.Open();
                    objCommand3.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Pram.Clientcode;
                    objCommand3.Parameters.Add("@PLAYERCODE", SqlDbType.NVarChar).Value = Pram.PlayerCode;
                    objCommand3.Parameters.Add("@FROMDATE", SqlDbType.Date).Value = Pram.FromDate;
                    objCommand3.Parameters.Add("@TODATE", SqlDbType.Date).Value = Pram.ToDate;
                    objCommand3.Parameters.Add("@YEARMONTH", SqlDbType.Date).Value = Pram.MonthYear;
                    objCommand3.CommandType = CommandType.StoredProcedure;
                    DataSet dss = new DataSet();
                    sqldap3.Fill(dss);
                    Connection.Close();
                    if (dss != null)
                    {
                        // dss.Tables[2].Rows[0] throws when table 2 has no rows. This happens
                        // before anything is added, so the empty catch then returns all three
                        // lists empty.
                        IllnessDataReport s4 = new IllnessDataReport();
                        s4.PlayerName = dss.Tables[2].Rows[0]["ATHELETENAME"].ToString();
                        IllnessdailyDetails.lstSinglePlayerDailyView1.Add(s4);
                        // rowindex gives each illness record its 0-based position among the table
                        // 0 rows, unlike the 1-based competition IDs in the dashboard method.
                        int rowindex = 0;
                        foreach (DataRow d3 in dss.Tables[0].Rows)
                        {
                            IllnessDataReport s3 = new IllnessDataReport();
                            s3.Date = Convert.ToDateTime(d3["DATE"].ToString()).ToShortDateString();
                            s3.Diagnosis = d3["DIAGNOSIS"].ToString();
                            s3.AffectedSystem = d3["AFFECTEDSYSTEM"].ToString();
                            s3.MainSymptoms = d3["MAINSYMPTOMS"].ToString();
                            s3.Causeofillness = d3["CAUSEOFILLNESSC"].ToString();
                            s3.IllnessCode = d3["ILLNESSCODE1"].ToString();
                            // An empty or DBNull recovery date becomes an empty string. Any other
                            // value is parsed and written as a short date in the current culture.
                            s3.Dateofrecovery = string.IsNullOrEmpty(d3["DATEOFRECOVERY"].ToString()) ? string.Empty : Convert.ToDateTime(d3["DATEOFRECOVERY"].ToString()).ToShortDateString();
                            s3.RowIndex = rowindex;
                            s3.RecurrentIllness = d3["RECURRENTILLNESS1"].ToString();
                            s3.Noofmatchesmiseed = d3["NOOFMATCHES"].ToString();
                            s3.Noofrtrainigmiseed = d3["NOOFTRAINING"].ToString();
                            s3.Playercode = d3["ATHELETECODE"].ToString();
                            s3.AtheleteName = d3["ATHELETENAME"].ToString();
                            IllnessdailyDetails.lstSinglePlayerDailyView.Add(s3);
                            rowindex++;
                        }
                        foreach (DataRow d1 in dss.Tables[1].Rows)
                        {
                            IllnessDataReport s = new IllnessDataReport();
                            s.EventName = d1["EVENTNAME"].ToString();
                            // Both event dates must parse. A DBNull start or end date throws, and
                            // the event list stops at the rows added so far.
                            s.StartDate = Convert.ToDateTime(d1["STARTDATE"].ToString()).ToShortDateString();
                            s.EndDate = Convert.ToDateTime(d1["ENDDATE"].ToString()).ToShortDateString();
                            IllnessdailyDetails.lstSinglePlayerDailyView2.Add(s);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            // The empty catch discards any exception, so the caller gets whatever lists were
            // filled before the failure. This method sets no status or message to tell the two
            // cases apart.
            return CommonUtils.WriteJson(IllnessdailyDetails);
        }
        /// <summary>
        /// Reads only the first result set of AGAPT_SINGLEPLAYERILLNESSDATA_MATCHREPORT and maps it
        /// into event rows with formatted start and end dates.
        /// </summary>
        public Stream FETCHWORKLOADSINGLEREPORT2(DataContract.IllnessDataReport_DC Pram)
        {      
            IllnessMultiPlayerMatchDataReport_DC IllnessdailyDetails = new IllnessMultiPlayerMatchDataReport_DC();
            IllnessdailyDetails.lstSinglePlayerDailyView3 = new List<IllnessMultiPlayerMatchDataReport1>();
            IllnessdailyDetails.lstSinglePlayerDailyView4 = new List<IllnessMultiPlayerMatchDataReport>();
            try
            {
                using (SqlConnection Connection = new SqlConnection(Connectionstring))
                {
                    SqlCommand objCommand3 = new SqlCommand("AGAPT_SINGLEPLAYERILLNESSDATA_MATCHREPORT", Connection);
                    SqlDataAdapter sqldap3 = new SqlDataAdapter(objCommand3);
                    Connection.Open();
                    objCommand3.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Pram.Clientcode;
                    // The player, illness code and date range come from Pram.Playercode,
                    // Pram.IllnessCode, Pram.Date and Pram.Dateofrecovery. These differ from the
                    // PlayerCode, FromDate and ToDate fields that FETCHWORKLOADSINGLEREPORT1 reads
                    // from the same contract type.
                    objCommand3.Parameters.Add("@PLAYERCODE", SqlDbType.NVarChar).Value = Pram.Playercode;
                    objCommand3.Parameters.Add("@ILLNESSCODE", SqlDbType.NVarChar).Value =Pram.IllnessCode;
                    objCommand3.Parameters.Add("@FROMDATE", SqlDbType.Date).Value = Pram.Date;
                    objCommand3.Parameters.Add("@TODATE", SqlDbType.Date).Value = Pram.Dateofrecovery;
                    objCommand3.Parameters.Add("@YEARMONTH", SqlDbType.Date).Value = Pram.MonthYear;
                    objCommand3.CommandType = CommandType.StoredProcedure;
                    DataSet dss = new DataSet();
                    sqldap3.Fill(dss);
                    Connection.Close();
                    if (dss != null)
                    {
                        // A DBNull STARTDATE or ENDDATE makes Convert.ToDateTime throw. Mapping
                        // stops there, and the rows added before it stay in the list.
                        foreach (DataRow d1 in dss.Tables[0].Rows)
                        {
                            IllnessMultiPlayerMatchDataReport1 s = new IllnessMultiPlayerMatchDataReport1();
                            s.EventName = d1["EVENTNAME"].ToString();
                            s.StartDate = Convert.ToDateTime(d1["STARTDATE"].ToString()).ToShortDateString();
                            s.EndDate = Convert.ToDateTime(d1["ENDDATE"].ToString()).ToShortDateString();
                            IllnessdailyDetails.lstSinglePlayerDailyView3.Add(s);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            // As in the sibling report, exceptions are swallowed and the partially or fully filled
            // object is returned with no error indication set here.
            return CommonUtils.WriteJson(IllnessdailyDetails);
        }
    }
}
