/*
 * Builds a player's dashboard, and a date-filtered event list, by running stored procedures and
 * copying their result tables into the DashBoard object the caller passed in. That object is then
 * written out as JSON. PlayerDashboard reads fifteen result tables by position from one call,
 * fills its lists and sets seven widget-visibility flags. PlayerEventDateChange reruns only the
 * event schedule for one chosen date. Both methods change the incoming object in place and record
 * the outcome in Status and Message. They then return the JSON of that object on both the success
 * and the failure path.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.IO;
using System.Runtime.Serialization.Json;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Security.Cryptography;

namespace ALRILIX
{
    public partial class AlriLix : IAlriLix
    {

        /// <summary>
        /// Needs Clientcode and Usercode set on InputValues. Every list in the reply is replaced
        /// below, so whatever the caller sent in those lists is discarded.
        /// </summary>
        public Stream PlayerDashboard(ALRILIX.DataContract.DashBoard InputValues)
        {
            // Each list is reset before the query. If a table read fails part way, the JSON then
            // holds empty lists for the sections not yet reached, plus whatever rows were copied
            // before the failure.
            InputValues.lstPlayerProfile = new System.Collections.Generic.List<ALRILIX.DataContract.PlayerProfile>();
            InputValues.lstPlayerEventSchedule = new System.Collections.Generic.List<ALRILIX.DataContract.PlayerEventSchedule>();
            InputValues.lstPlayerPlayerAtlorCtlSeven = new System.Collections.Generic.List<ALRILIX.DataContract.PlayerAtlorCtl>();
            InputValues.lstPlayerPlayerAtlorCtlTwentyeight = new System.Collections.Generic.List<ALRILIX.DataContract.PlayerAtlorCtl>();
            InputValues.lstPlayerTraining = new System.Collections.Generic.List<ALRILIX.DataContract.PlayerTrainingandWellness>();
            InputValues.lstPlayerWellness = new System.Collections.Generic.List<ALRILIX.DataContract.PlayerTrainingandWellness>();
            InputValues.lstPlayerUpcomingCompetition = new System.Collections.Generic.List<ALRILIX.DataContract.PlayerUpcomingCompetition>();
            InputValues.lstPlayerRecentPerformance = new System.Collections.Generic.List<ALRILIX.DataContract.PlayerRecentPerformance>();
            InputValues.lstPlayerInjuriesMajor = new System.Collections.Generic.List<ALRILIX.DataContract.PlayerInjuries>();
            InputValues.lstPlayerInjuriesMinor = new System.Collections.Generic.List<ALRILIX.DataContract.PlayerInjuries>();
            InputValues.lstTeamDetails = new System.Collections.Generic.List<ALRILIX.DataContract.TeamDetails>();
            InputValues.lstBowlingLoadDaily = new System.Collections.Generic.List<ALRILIX.DataContract.BowlingLoad>();
            InputValues.lstBowlingLoadWeek = new System.Collections.Generic.List<ALRILIX.DataContract.BowlingLoad>();
            InputValues.lstBowlingLoadMonth = new System.Collections.Generic.List<ALRILIX.DataContract.BowlingLoad>();
            InputValues.lstSessionDetailsDaily = new System.Collections.Generic.List<ALRILIX.DataContract.SessionDetails>();
            InputValues.lstSessionDetailsWeek = new System.Collections.Generic.List<ALRILIX.DataContract.SessionDetails>();
            InputValues.lstSessionDetailsMonth = new System.Collections.Generic.List<ALRILIX.DataContract.SessionDetails>();
            try
            {
                // The connection is opened before the parameters are added, which does not matter
                // because nothing runs until Fill. Fill finds the connection already open and
                // leaves it open, hence the explicit Close. The using block still disposes the
                // connection if Fill throws.
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    var cmd = new System.Data.SqlClient.SqlCommand("SELNORIX_DASHBOARD_PLAYER", conn);
                    var da = new System.Data.SqlClient.SqlDataAdapter(cmd);
                    conn.Open();
                    cmd.Parameters.Add("@" + "CLIENTCODE", System.Data.SqlDbType.NVarChar).Value = InputValues.Clientcode;
                    cmd.Parameters.Add("@" + "USERCODE", System.Data.SqlDbType.NVarChar).Value = InputValues.Usercode;
                    // CommandType is set after the parameters; it only matters once Fill executes
                    // the command.
                    cmd.CommandType = CommandType.StoredProcedure;

                    DataSet dataResponse = new DataSet();
                    // The procedure must return at least fifteen result sets in a fixed order,
                    // because they are read only by index 0 to 14. Adding, removing or reordering
                    // a SELECT shifts every section below. If a table is absent, the indexer
                    // throws and the whole call reports failure.
                    da.Fill(dataResponse);
                    conn.Close();

                    if (dataResponse != null)
                    {
                        ALRILIX.DataContract.PlayerProfile PlayerProfile;
                        // Table 0 gives the profile, and each row becomes one entry.
                        foreach (DataRow dr in dataResponse.Tables[0].Rows)
                        {
                            PlayerProfile = new ALRILIX.DataContract.PlayerProfile();
                            PlayerProfile.PlayerUser = dr["NAME"].ToString();
                            // Only the first ten characters of the DOB text are kept, so
                            // "1990-05-12 00:00:00" becomes "1990-05-12". Shorter text, including
                            // the empty string a DBNull gives, is kept as is. The cut is by
                            // characters, so the result depends on how the value renders as text
                            // under the server's culture.
                            PlayerProfile.PlayerDOB = dr["DOB"].ToString().Length >= 10 ? dr["DOB"].ToString().Substring(0, 10) : dr["DOB"].ToString();
                            PlayerProfile.PlayerCountry = dr["COUNTRY"].ToString();
                            PlayerProfile.PlayerNationality = dr["NATIONALITY"].ToString();
                            PlayerProfile.PlayerBirthPlace = dr["BIRTHPLACE"].ToString();
                            // An empty or DBNull PHOTO value falls back to a fixed placeholder
                            // image path.
                            PlayerProfile.PlayerPhoto = string.IsNullOrEmpty(dr["PHOTO"].ToString()) ? "assets/images/team-players/ind/no-img.png" : dr["PHOTO"].ToString();
                            // Leading and trailing commas are stripped from the TEAM text, so
                            // ",T1,T2," becomes "T1,T2". Every repeated edge comma goes, but inner
                            // empty entries such as "T1,,T2" and any surrounding spaces stay. GAME
                            // gets the same treatment.
                            PlayerProfile.PlayerTeam = dr["TEAM"].ToString().TrimStart(',').TrimEnd(',');
                            PlayerProfile.PlayerGame = dr["GAME"].ToString().TrimStart(',').TrimEnd(',');
                            PlayerProfile.PlayerHeight = dr["HEIGHT"].ToString();
                            PlayerProfile.PlayerWeight = dr["WEIGHT"].ToString();
                            InputValues.lstPlayerProfile.Add(PlayerProfile);
                        }

                        ALRILIX.DataContract.PlayerEventSchedule PlayerEventSchedule;
                        // Table 1 holds the event schedule, with the same columns
                        // PlayerEventDateChange reads from its own table 0. All values are copied
                        // as text with no parsing, and ISCREATOR goes to the property IsCreater.
                        foreach (DataRow dr in dataResponse.Tables[1].Rows)
                        {
                            PlayerEventSchedule = new ALRILIX.DataContract.PlayerEventSchedule();
                            PlayerEventSchedule.EventCode = dr["EVENTCODE"].ToString();
                            PlayerEventSchedule.EventName = dr["EVENTNAME"].ToString();
                            PlayerEventSchedule.EventType = dr["EVENTTYPE"].ToString();
                            PlayerEventSchedule.StartDateTime = dr["STARTDATETIME"].ToString();
                            PlayerEventSchedule.EndDateTime = dr["ENDDATETIME"].ToString();
                            PlayerEventSchedule.EventTypeName = dr["EVENTTYPENAME"].ToString();
                            PlayerEventSchedule.EventTypeColor = dr["EVENTTYPECOLOR"].ToString();

                            PlayerEventSchedule.EventStatus = dr["EVENTSTATUS"].ToString();
                            PlayerEventSchedule.EventStatusName = dr["EVENTSTATUSNAME"].ToString();
                            PlayerEventSchedule.CurrentDate = dr["CURRENTDATE"].ToString();
                            PlayerEventSchedule.IsCreater = dr["ISCREATOR"].ToString();

                            PlayerEventSchedule.StartDate = dr["STARTDATE"].ToString();
                            PlayerEventSchedule.EndDate = dr["ENDDATE"].ToString();
                            InputValues.lstPlayerEventSchedule.Add(PlayerEventSchedule);
                        }

                        ALRILIX.DataContract.PlayerAtlorCtl PlayerAtlorCtl;
                        // Table 2 has one row per WORKLOADDATE with SEVENDAYSVALUE,
                        // TWENTYEIGHTDAYSVALUE and a row number ACTUALROW. ACTUALROW must parse as
                        // an int, or the whole call fails.
                        foreach (DataRow dr in dataResponse.Tables[2].Rows)
                        {
                            // A row enters the seven-day list only when ACTUALROW exceeds 7, and
                            // the twenty-eight-day list only when it exceeds 28. For example,
                            // ACTUALROW 5 is skipped, 20 goes only to the seven-day list, and 30
                            // goes to both.
                            if (int.Parse(dr["ACTUALROW"].ToString()) > 7)
                            {
                                PlayerAtlorCtl = new ALRILIX.DataContract.PlayerAtlorCtl();
                                PlayerAtlorCtl.ActualRow = dr["ACTUALROW"].ToString();
                                PlayerAtlorCtl.SevenDaysValue = dr["SEVENDAYSVALUE"].ToString();
                                PlayerAtlorCtl.TwentyEightDaysValue = dr["TWENTYEIGHTDAYSVALUE"].ToString();
                                // Value carries the seven-day figure here and the twenty-eight-day
                                // figure in the block below, so both lists expose their series
                                // through the same property.
                                PlayerAtlorCtl.Value = dr["SEVENDAYSVALUE"].ToString();
                                // WORKLOADDATE goes through its text form and Convert.ToDateTime,
                                // which parses under the current culture. A null date becomes
                                // empty text, and that parse throws.
                                PlayerAtlorCtl.Date = DateTimeExtensions.ToUnixTime(Convert.ToDateTime(dr["WORKLOADDATE"].ToString()));
                                InputValues.lstPlayerPlayerAtlorCtlSeven.Add(PlayerAtlorCtl);
                            }
                            // This is not an else: a row above 28 is also above 7, so it yields
                            // two separate objects, one for each list.
                            if (int.Parse(dr["ACTUALROW"].ToString()) > 28)
                            {
                                PlayerAtlorCtl = new ALRILIX.DataContract.PlayerAtlorCtl();
                                PlayerAtlorCtl.ActualRow = dr["ACTUALROW"].ToString();
                                PlayerAtlorCtl.SevenDaysValue = dr["SEVENDAYSVALUE"].ToString();
                                PlayerAtlorCtl.TwentyEightDaysValue = dr["TWENTYEIGHTDAYSVALUE"].ToString();
                                PlayerAtlorCtl.Value = dr["TWENTYEIGHTDAYSVALUE"].ToString();
                                PlayerAtlorCtl.Date = DateTimeExtensions.ToUnixTime(Convert.ToDateTime(dr["WORKLOADDATE"].ToString()));
                                InputValues.lstPlayerPlayerAtlorCtlTwentyeight.Add(PlayerAtlorCtl);
                            }
                        }

                        ALRILIX.DataContract.PlayerTrainingandWellness PlayerWellness;
                        foreach (DataRow dr in dataResponse.Tables[3].Rows)
                        {
                            PlayerWellness = new ALRILIX.DataContract.PlayerTrainingandWellness();
                            PlayerWellness.Name = dr["NAME"].ToString();
                            PlayerWellness.Value = dr["VALUE"].ToString();
                            // Total is the sum of VALUE over all rows of table 3, recomputed for
                            // each row, so every entry carries the same figure. For example,
                            // values 2, 3 and 5 give Total 10 on all three entries. Any empty or
                            // non-numeric VALUE makes Convert.ToDecimal throw and fails the whole
                            // call.
                            PlayerWellness.Total = dataResponse.Tables[3].AsEnumerable().Sum(x => Convert.ToDecimal(x["VALUE"].ToString()));
                            InputValues.lstPlayerWellness.Add(PlayerWellness);
                        }


                        ALRILIX.DataContract.PlayerTrainingandWellness PlayerTraining;
                        foreach (DataRow dr in dataResponse.Tables[4].Rows)
                        {
                            PlayerTraining = new ALRILIX.DataContract.PlayerTrainingandWellness();
                            PlayerTraining.Name = dr["NAME"].ToString();
                            PlayerTraining.Value = dr["VALUE"].ToString();
                            // This is the same whole-table sum as for wellness, taken over table
                            // 4, which fills the training list.
                            PlayerTraining.Total = dataResponse.Tables[4].AsEnumerable().Sum(x => Convert.ToDecimal(x["VALUE"].ToString()));
                            InputValues.lstPlayerTraining.Add(PlayerTraining);
                        }

                        // slno numbers the competitions 1, 2, 3 and so on, in the order table 5
                        // returns them. The ID is this position, not a value from the database.
                        int slno = 0;
                        ALRILIX.DataContract.PlayerUpcomingCompetition PlayerUpcomingCompetition;
                        foreach (DataRow dr in dataResponse.Tables[5].Rows)
                        {
                            slno++;
                            PlayerUpcomingCompetition = new ALRILIX.DataContract.PlayerUpcomingCompetition();
                            PlayerUpcomingCompetition.ID = slno.ToString();
                            PlayerUpcomingCompetition.Competition = dr["COMPETITIONNAME"].ToString();
                            // STARTDATE is parsed from text in the same way as the workload dates
                            // and sent as a Unix time. An empty date fails the call.
                            PlayerUpcomingCompetition.Date = DateTimeExtensions.ToUnixTime(Convert.ToDateTime(dr["STARTDATE"].ToString()));
                            PlayerUpcomingCompetition.MatchType = dr["MATCHTYPE"].ToString();
                            InputValues.lstPlayerUpcomingCompetition.Add(PlayerUpcomingCompetition);
                        }


                        ALRILIX.DataContract.PlayerRecentPerformance PlayerRecentPerformance;
                        foreach (DataRow dr in dataResponse.Tables[6].Rows)
                        {
                            PlayerRecentPerformance = new ALRILIX.DataContract.PlayerRecentPerformance();
                            PlayerRecentPerformance.Test = dr["TEST"].ToString();
                            PlayerRecentPerformance.x = dr["NAME"].ToString();
                            PlayerRecentPerformance.y = Convert.ToDouble(dr["TOTALVALUES"].ToString());
                            InputValues.lstPlayerRecentPerformance.Add(PlayerRecentPerformance);
                        }

                        ALRILIX.DataContract.PlayerInjuries PlayerInjuries;
                        foreach (DataRow dr in dataResponse.Tables[7].Rows)
                        {
                            // Rows are split on INJURYTYPE after Trim and ToUpper, so " minor" and
                            // "Minor" both land in the minor list. Any other type is left out of
                            // both lists. ONSETDATE goes through the same text-to-Unix-time
                            // conversion as the other dates.
                            if (dr["INJURYTYPE"].ToString().ToUpper().Trim() == "MAJOR")
                            {
                                PlayerInjuries = new ALRILIX.DataContract.PlayerInjuries();
                                PlayerInjuries.y = dr["INJURYTYPE"].ToString();
                                PlayerInjuries.x = DateTimeExtensions.ToUnixTime(Convert.ToDateTime(dr["ONSETDATE"].ToString()));
                                PlayerInjuries.y = dr["INJURYCOUNT"].ToString();
                                InputValues.lstPlayerInjuriesMajor.Add(PlayerInjuries);
                            }
                            if (dr["INJURYTYPE"].ToString().ToUpper().Trim() == "MINOR")
                            {
                                PlayerInjuries = new ALRILIX.DataContract.PlayerInjuries();
                                PlayerInjuries.y = dr["INJURYTYPE"].ToString();
                                PlayerInjuries.x = DateTimeExtensions.ToUnixTime(Convert.ToDateTime(dr["ONSETDATE"].ToString()));
                                PlayerInjuries.y = dr["INJURYCOUNT"].ToString();
                                InputValues.lstPlayerInjuriesMinor.Add(PlayerInjuries);
                            }
                        }

                        ALRILIX.DataContract.BowlingLoad BowlingLoadDaily;
                        // Tables 9 to 14 are copied verbatim as text: daily, weekly and monthly
                        // bowling ball counts, then the same three periods for session details.
                        // Table 8 is read last, for the widget settings.
                        foreach (DataRow dr in dataResponse.Tables[9].Rows)
                        {
                            BowlingLoadDaily = new ALRILIX.DataContract.BowlingLoad();
                            BowlingLoadDaily.BLDailyDate = dr["BLDAILYDATE"].ToString();
                            BowlingLoadDaily.BLDailyBallCount = dr["BLDAILYBALLCOUNT"].ToString();
                            InputValues.lstBowlingLoadDaily.Add(BowlingLoadDaily);
                        }

                        ALRILIX.DataContract.BowlingLoad BowlingLoadWeek;
                        foreach (DataRow dr in dataResponse.Tables[10].Rows)
                        {
                            BowlingLoadWeek = new ALRILIX.DataContract.BowlingLoad();
                            // The weekly label is read from the column BLDAILYWEEK, not a column
                            // named with WEEK alone.
                            BowlingLoadWeek.BLWeek = dr["BLDAILYWEEK"].ToString();
                            BowlingLoadWeek.BLWeekCount = dr["BLWEEKBALLCOUNT"].ToString();
                            InputValues.lstBowlingLoadWeek.Add(BowlingLoadWeek);
                        }

                        ALRILIX.DataContract.BowlingLoad BowlingLoadMonth;
                        foreach (DataRow dr in dataResponse.Tables[11].Rows)
                        {
                            BowlingLoadMonth = new ALRILIX.DataContract.BowlingLoad();
                            BowlingLoadMonth.BLMonth = dr["BLMONTH"].ToString();
                            BowlingLoadMonth.BLMonthBallCount = dr["BLMONTHBALLCOUNT"].ToString();
                            InputValues.lstBowlingLoadMonth.Add(BowlingLoadMonth);
                        }

                        ALRILIX.DataContract.SessionDetails sessionDetailsDaily;
                        foreach (DataRow dr in dataResponse.Tables[12].Rows)
                        {
                            sessionDetailsDaily = new ALRILIX.DataContract.SessionDetails();
                            sessionDetailsDaily.SDDailyDate = dr["SDDAILYDATE"].ToString();
                            sessionDetailsDaily.SDDailyBallCount = dr["SDDAILYBALLCOUNT"].ToString();
                            InputValues.lstSessionDetailsDaily.Add(sessionDetailsDaily);
                        }

                        ALRILIX.DataContract.SessionDetails sessionDetailsWeek;
                        foreach (DataRow dr in dataResponse.Tables[13].Rows)
                        {
                            sessionDetailsWeek = new ALRILIX.DataContract.SessionDetails();
                            // As with bowling, the weekly label comes from SDDAILYWEEK.
                            sessionDetailsWeek.SDWeek = dr["SDDAILYWEEK"].ToString();
                            sessionDetailsWeek.SDWeekCount = dr["SDWEEKBALLCOUNT"].ToString();
                            InputValues.lstSessionDetailsWeek.Add(sessionDetailsWeek);
                        }

                        ALRILIX.DataContract.SessionDetails sessionDetailsMonth;
                        foreach (DataRow dr in dataResponse.Tables[14].Rows)
                        {
                            sessionDetailsMonth = new ALRILIX.DataContract.SessionDetails();
                            sessionDetailsMonth.SDMonth = dr["SDMONTH"].ToString();
                            sessionDetailsMonth.SDMonthBallCount = dr["SDMONTHBALLCOUNT"].ToString();
                            InputValues.lstSessionDetailsMonth.Add(sessionDetailsMonth);
                        }

                        // Table 8 holds the widget settings. If its first row's
                        // DASHBOARDWIDGETNAME equals "All" exactly, case included, every flag is
                        // switched on and the other rows are ignored. Otherwise each row sets one
                        // flag. An empty table 8 makes Rows[0] throw, so the call reports failure
                        // even though all the lists above are already filled.
                        if (dataResponse.Tables[8].Rows[0]["DASHBOARDWIDGETNAME"].ToString() != "All")
                        {
                            foreach (DataRow dr in dataResponse.Tables[8].Rows)
                            {
                                // ISSHOWWIDGETS must read "true" or "false" in any letter case.
                                // Convert.ToBoolean throws on other text such as "1", which fails
                                // the whole call.
                                bool isshowwidgets = Convert.ToBoolean(dr["ISSHOWWIDGETS"].ToString());
                                // Only these seven codes are matched, and any other code is
                                // ignored. A flag with no row keeps the value it had on the
                                // incoming object. If a code appears twice, the later row wins.
                                switch (dr["DASHBOARDWIDGETCODE"].ToString())
                                {
                                    case "ATH001":
                                        InputValues.isPlayerMyProfile = isshowwidgets;
                                        break;
                                    case "ATH003":
                                        InputValues.isPlayerCTLATL = isshowwidgets;
                                        break;
                                    case "ATH004":
                                        InputValues.isPlayerTodaWellness = isshowwidgets;
                                        break;
                                    case "ATH005":
                                        InputValues.isPlayerTodayTrainingLoad = isshowwidgets;
                                        break;
                                    case "ATH006":
                                        InputValues.isPlayerUpcomingCompetitions = isshowwidgets;
                                        break;
                                    case "ATH007":
                                        InputValues.isPlayerRecentPerformance = isshowwidgets;
                                        break;
                                    case "ATH008":
                                        InputValues.isPlayerSummaryofInjuries = isshowwidgets;
                                        break;
                                }
                            }
                        }
                        else
                        {
                            // The "All" branch sets exactly the seven flags the switch can set.
                            InputValues.isPlayerMyProfile = true;
                            InputValues.isPlayerCTLATL = true;
                            InputValues.isPlayerTodaWellness = true;
                            InputValues.isPlayerTodayTrainingLoad = true;
                            InputValues.isPlayerUpcomingCompetitions = true;
                            InputValues.isPlayerRecentPerformance = true;
                            InputValues.isPlayerSummaryofInjuries = true;
                        }

                        // Status and Message are set only after every table has been read. Any
                        // exception above jumps to the catch instead, leaving the lists filled up
                        // to that point in the reply.
                        InputValues.Status = true;
                        InputValues.Message = "Success";
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception text goes back to the caller in Message, and the partly filled
                // object is still serialised.
                InputValues.Status = false;
                InputValues.Message = ex.Message.ToString();
            }
            // Both outcomes go through the same serialiser, so callers tell success from failure
            // by Status and Message.
            return CommonUtils.WriteJson(InputValues);
        }


        /// <summary>
        /// Requires Clientcode, Usercode and EventDate on InputValues. Only the event schedule list
        /// is reset and filled, so the other lists and flags are serialised back exactly as the
        /// caller sent them.
        /// </summary>
        public Stream PlayerEventDateChange(ALRILIX.DataContract.DashBoard InputValues)
        {
            InputValues.lstPlayerEventSchedule = new System.Collections.Generic.List<ALRILIX.DataContract.PlayerEventSchedule>();
            try
            {
                using (System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(Connectionstring))
                {
                    var cmd = new System.Data.SqlClient.SqlCommand("SELNORIX_DASHBOARD_PLAYER_EVENTSCHEDULER", conn);
                    var da = new System.Data.SqlClient.SqlDataAdapter(cmd);
                    conn.Open();
                    cmd.Parameters.Add("@" + "CLIENTCODE", System.Data.SqlDbType.NVarChar).Value = InputValues.Clientcode;
                    cmd.Parameters.Add("@" + "USERCODE", System.Data.SqlDbType.NVarChar).Value = InputValues.Usercode;
                    // EventDate goes through Convert.ToDateTime before it is bound as a SQL date.
                    // A value that cannot convert throws before the procedure runs and is reported
                    // through the catch.
                    cmd.Parameters.Add("@" + "DATE", SqlDbType.Date).Value = Convert.ToDateTime(InputValues.EventDate);
                    cmd.CommandType = CommandType.StoredProcedure;

                    DataSet dataResponse = new DataSet();
                    // Only table 0 is read. Its columns must match those read from
                    // PlayerDashboard's table 1, with ISCREATOR again mapped to IsCreater.
                    da.Fill(dataResponse);
                    conn.Close();

                    if (dataResponse != null)
                    {

                        ALRILIX.DataContract.PlayerEventSchedule PlayerEventSchedule;
                        foreach (DataRow dr in dataResponse.Tables[0].Rows)
                        {
                            PlayerEventSchedule = new ALRILIX.DataContract.PlayerEventSchedule();
                            PlayerEventSchedule.EventCode = dr["EVENTCODE"].ToString();
                            PlayerEventSchedule.EventName = dr["EVENTNAME"].ToString();
                            PlayerEventSchedule.EventType = dr["EVENTTYPE"].ToString();
                            PlayerEventSchedule.StartDateTime = dr["STARTDATETIME"].ToString();
                            PlayerEventSchedule.EndDateTime = dr["ENDDATETIME"].ToString();
                            PlayerEventSchedule.EventTypeName = dr["EVENTTYPENAME"].ToString();
                            PlayerEventSchedule.EventTypeColor = dr["EVENTTYPECOLOR"].ToString();

                            PlayerEventSchedule.EventStatus = dr["EVENTSTATUS"].ToString();
                            PlayerEventSchedule.EventStatusName = dr["EVENTSTATUSNAME"].ToString();
                            PlayerEventSchedule.CurrentDate = dr["CURRENTDATE"].ToString();
                            PlayerEventSchedule.IsCreater = dr["ISCREATOR"].ToString();
                            PlayerEventSchedule.StartDate = dr["STARTDATE"].ToString();
                            PlayerEventSchedule.EndDate = dr["ENDDATE"].ToString();

                            InputValues.lstPlayerEventSchedule.Add(PlayerEventSchedule);
                        }

                        // Success is reported even when the date has no events, which yields an
                        // empty list.
                        InputValues.Status = true;
                        InputValues.Message = "Success";
                    }
                }
            }
            catch (Exception ex)
            {
                // As in PlayerDashboard, the exception message is returned in the reply, and any
                // events copied before the failure stay in the list.
                InputValues.Status = false;
                InputValues.Message = ex.Message.ToString();
            }
            return CommonUtils.WriteJson(InputValues);
        }
    }
}
