/*
 * Builds a coach's dashboard data and refreshes its event schedule from two stored procedures.
 * CoachDashboard runs one procedure that returns many result sets and maps each set, by its
 * position, onto a list on the incoming DashBoard object. It also turns each configured widget row
 * into an HTML fragment with AngularJS bindings, paired with the data list that fragment shows.
 * CoachEventDateChange reruns only the schedule query for a chosen date and team. Both methods use
 * the request object as the response: they reset its lists, set Status and Message, and pass it to
 * CommonUtils.WriteJson, so errors reach the caller as Status false plus the exception text.
 */
using System.IO;
using System.Configuration;
using System.Data.SqlClient;
using System.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using System.Web;
using ALRILIX.DataContract;
namespace ALRILIX
{
    public partial class AlriLix : IAlriLix
    {

        /// <summary>
        /// Fills every dashboard list from AGAPT_DASHBOARD_COACH for the given client and user,
        /// then builds one DashboardWizard per widget row. The procedure's result sets are read by
        /// fixed index. Sets 0 to 6, 8 and 11 to 15 are always read, and sets 16 to 18 only when a
        /// matching widget row is present. A missing set or column throws, which ends in the catch
        /// below.
        /// </summary>
        public Stream CoachDashboard(DashBoard InputValues)
        {
            // Reused for every widget: each widget's markup is appended here, copied into its
            // Templete and then cleared before the next row.
            StringBuilder DashboardWizardContent = new StringBuilder();
            // Every list is replaced by a new empty one, so the response holds only rows from this
            // call, whatever the caller sent in them.
            InputValues.lstCoachPlayerAvailability = new List<CoachPlayerAvailability>();
            InputValues.lstCoachProfile = new List<CoachProfile>();
            InputValues.lstCoachEventSchedule = new List<CoachEventSchedule>();
            InputValues.lstCoachPlayerRecentPerformance = new List<CoachRecentPerformance>();
            InputValues.lstCoachPlayerUpcomingCompetition = new List<CoachUpcomingCompetition>();
            InputValues.lstCoachPlayerLoginDetails = new List<CoachLoginDetails>();
            InputValues.lstCoachTeamInjury = new List<CoachTeamInjury>();
            InputValues.lstTeamDetails = new List<TeamDetails>();
            InputValues.lstPlayerRecentPerformance = new List<PlayerRecentPerformance>();
            InputValues.lstTeamRecentPerformance = new List<TeamRecentPerformance>();
            InputValues.lstPlayerDashBoardWR = new List<PlayerDashBoardWR>();
            InputValues.lstPlayerDashBoardTR = new List<PlayerDashBoardTR>();
            InputValues.lstFetchDashbordwizard = new List<DashboardWizard>();


            // Any exception from the query, a missing table or column, or a value that cannot be
            // converted lands in the catch. Lists filled before the failure stay on InputValues
            // and are still returned.
            try
            {
                // The using block disposes the connection even when Fill or the mapping code
                // throws before conn.Close runs.
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    SqlCommand cmd = new SqlCommand("AGAPT_DASHBOARD_COACH", conn);
                    SqlDataAdapter da = new SqlDataAdapter(cmd);


                    // Parameters are added after Open but before Fill, which is the call that
                    // actually runs the command.
                    conn.Open();
                    cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = InputValues.Clientcode;
                    cmd.Parameters.Add("@USERCODE", SqlDbType.NVarChar).Value = InputValues.Usercode;
                    
                    // Without StoredProcedure the command text would be sent as plain SQL, and the
                    // parameters would not bind to the procedure's arguments.
                    cmd.CommandType = CommandType.StoredProcedure;
                    DataSet ds = new DataSet();
                    // Fill loads every result set into ds as Tables[0], Tables[1] and so on, in
                    // the order the procedure returns them; the mapping below depends on that
                    // order.
                    da.Fill(ds);
                    conn.Close();

                    if (ds != null)
                    {
                        // Result set 0 holds player availability, one CoachPlayerAvailability per
                        // row, in row order.
                        foreach (DataRow dr in ds.Tables[0].Rows)
                        {
                            CoachPlayerAvailability Player = new CoachPlayerAvailability();
                            Player.Player = dr["PLAYERNAME"].ToString();
                            Player.PlayerAvailable = dr["PLAYERAVAILABLE"].ToString();
                            Player.PlayerAvailableTittle = dr["PLAYERAVAILABLETITTLE"].ToString();
                            Player.PlayerAvailableClass = dr["PLAYERAVAILABLECLASS"].ToString();
                            // A database NULL turns into an empty string through ToString, so both
                            // NULL and blank photos fall back to the placeholder image.
                            Player.PlayerPhoto = string.IsNullOrEmpty(dr["PLAYERPHOTO"].ToString()) ? "assets/images/team-players/ind/no-img.png" : dr["PLAYERPHOTO"].ToString();
                            // Unlike PlayerPhoto, CoachImage puts the PHOTO_PATH app setting and a
                            // slash before the stored name. With PHOTO_PATH "photos" and a stored
                            // value "p1.jpg" it becomes "photos/p1.jpg". A blank value still gives
                            // the placeholder, without the prefix.
                            Player.CoachImage = string.IsNullOrEmpty(dr["PLAYERPHOTO"].ToString()) ? "assets/images/team-players/ind/no-img.png" : System.Configuration.ConfigurationManager.AppSettings["PHOTO_PATH"] + '/' + dr["PLAYERPHOTO"].ToString();
                            Player.Clientcode = dr["CLIENTCODE"].ToString();
                            Player.Createdby = dr["CREATEDBY"].ToString();
                            Player.Modifiedby = dr["MODIFIEDBY"].ToString();
                            Player.Rolcode = dr["ROLECODE"].ToString();
                            Player.EventDate = dr["EVENTDATE"].ToString();
                            Player.TeamCode = dr["TEAMCODE"].ToString();
                            Player.PlayerCode = dr["ASSOCIATIONMEMBERID"].ToString();
                            InputValues.lstCoachPlayerAvailability.Add(Player);
                        }

                        // Result set 1 is the coach's own profile.
                        foreach (DataRow dr in ds.Tables[1].Rows)
                        {
                            // DOB keeps only its first 10 characters, so "1985-04-12 00:00:00"
                            // becomes "1985-04-12" and shorter text passes through unchanged. TEAM
                            // and GAME lose any leading and trailing commas, so ",U19,U21,"
                            // becomes "U19,U21".
                            InputValues.lstCoachProfile.Add(new CoachProfile
                            {
                                CoachUser = dr["NAME"].ToString(),
                                CoachDOB = dr["DOB"].ToString().Length >= 10 ? dr["DOB"].ToString().Substring(0, 10) : dr["DOB"].ToString(),
                                CoachCountry = dr["COUNTRY"].ToString(),
                                CoachNationality = dr["NATIONALITY"].ToString(),
                                CoachBirthPlace = dr["BIRTHPLACE"].ToString(),
                                CoachPhoto = dr["PHOTO"].ToString(),
                                CoachTeam = dr["TEAM"].ToString().TrimStart(',').TrimEnd(','),
                                CoachGame = dr["GAME"].ToString().TrimStart(',').TrimEnd(','),
                            });
                        }


                        // Result set 2 is the event schedule, with TEAMCODE kept on each entry.
                        foreach (DataRow dr in ds.Tables[2].Rows)
                        {
                            InputValues.lstCoachEventSchedule.Add(new CoachEventSchedule
                            {
                                EventCode = dr["EVENTCODE"].ToString(),
                                EventName = dr["EVENTNAME"].ToString(),
                                EventType = dr["EVENTTYPE"].ToString(),
                                StartDateTime = dr["STARTDATETIME"].ToString(),
                                EndDateTime = dr["ENDDATETIME"].ToString(),
                                EventTypeName = dr["EVENTTYPENAME"].ToString(),
                                EventTypeColor = dr["EVENTTYPECOLOR"].ToString(),
                                EventStatus = dr["EVENTSTATUS"].ToString(),
                                EventStatusName = dr["EVENTSTATUSNAME"].ToString(),
                                CurrentDate = dr["CURRENTDATE"].ToString(),
                                IsCreater = dr["ISCREATOR"].ToString(),
                                StartDate = dr["STARTDATE"].ToString(),
                                EndDate = dr["ENDDATE"].ToString(),
                                TeamCode = dr["TEAMCODE"].ToString(),
                            });

                        }

                        // Keeps one row per distinct TESTCODE and PLAYERCODE pair, the first one
                        // met in table order. Rows 1 and 3 both with T1 and P7 give only row 1.
                        // Field<string> needs both columns to hold strings, or it throws.
                        List<DataRow> myrows = (from r in ds.Tables[3].AsEnumerable() group r by new { TESTCODE = r.Field<string>("TESTCODE"), PLAYERCODE = r.Field<string>("PLAYERCODE") } into g select g.First()).ToList();
                        // CopyToDataTable throws on an empty sequence, so when no rows are left
                        // the table's schema is cloned instead, giving zero rows and no error.
                        DataTable mydt = myrows.Count > 0 ? myrows.CopyToDataTable() : ds.Tables[3].Clone();
                        foreach (DataRow dr in mydt.Rows)
                        {
                            InputValues.lstCoachPlayerRecentPerformance.Add(new CoachRecentPerformance
                            {
                                Test = dr["TEST"].ToString(),
                                x = dr["NAME"].ToString(),
                                y = dr["TOTALVALUES"].ToString(),
                                TeamCode = dr["TEAMCODE"].ToString(),
                                TestCode = dr["TESTCODE"].ToString()
                            });
                        }

                        // Running counter that numbers upcoming competitions from 1 in row order.
                        int i = 0;

                        // Result set 4 holds upcoming competitions; ID is the 1-based position, so
                        // the third row gets "3".
                        foreach (DataRow dr in ds.Tables[4].Rows)
                        {
                            i++;

                            // STARTDATE is turned into text, parsed back with Convert.ToDateTime
                            // and passed to DateTimeExtensions.ToUnixTime. A NULL date becomes an
                            // empty string, which throws a FormatException, and the whole call
                            // then ends in the catch.
                            InputValues.lstCoachPlayerUpcomingCompetition.Add(new CoachUpcomingCompetition
                            {
                                ID = i.ToString(),
                                Competition = dr["COMPETITIONNAME"].ToString(),
                                Date = DateTimeExtensions.ToUnixTime(Convert.ToDateTime(dr["STARTDATE"].ToString())),
                                MatchType = dr["MATCHTYPE"].ToString(),
                            });
                        }


                        // Result set 5 gives login counts per role over three weeks; the third
                        // week is read from the THREEWEEK column.
                        foreach (DataRow dr in ds.Tables[5].Rows)
                        {
                            InputValues.lstCoachPlayerLoginDetails.Add(new CoachLoginDetails
                            {
                                Role = dr["ROLE"].ToString(),
                                FirstWeek = dr["FIRSTWEEK"].ToString(),
                                SecondWeek = dr["SECONDWEEK"].ToString(),
                                ThirdWeek = dr["THREEWEEK"].ToString(),
                                RoleCount = dr["COUNT"].ToString()
                            });
                        }

                        // Result set 6 gives injury counts per team, later shown by the "injuries"
                        // widget.
                        foreach (DataRow dr in ds.Tables[6].Rows)
                        {
                            InputValues.lstCoachTeamInjury.Add(new CoachTeamInjury
                            {
                                Name = dr["TEAMNAME"].ToString(),
                                Count = dr["INJURYCOUNT"].ToString(),
                                TeamCode = dr["TEAMCODE"].ToString()
                            });
                        }



                        // Result set 8 lists teams. The logo gets the same PHOTO_PATH prefix, or
                        // the placeholder image when it is blank.
                        foreach (DataRow dr in ds.Tables[8].Rows)
                        {
                            InputValues.lstTeamDetails.Add(new TeamDetails
                            {
                                TeamCode = dr["TEAMCODE"].ToString(),
                                TeamName = dr["TEAMNAME"].ToString(),
                                TeamLogo = string.IsNullOrEmpty(dr["TEAMLOGO"].ToString()) ? "assets/images/team-players/ind/no-img.png" : System.Configuration.ConfigurationManager.AppSettings["PHOTO_PATH"] + '/' + dr["TEAMLOGO"].ToString()
                            });
                        }



                        // Result set 15 feeds the wellness widget. Each rating gets " %" appended,
                        // so "72" is sent as "72 %".
                        foreach (DataRow dr in ds.Tables[15].Rows)
                        {
                            InputValues.lstPlayerDashBoardWR.Add(new PlayerDashBoardWR
                            {
                                wellnessdate = dr["WELLNESSDATE"].ToString(),
                                wellnessrating = dr["WELLNESSRATING"].ToString()+" %"
                            });
                        }

                        // Result set 14 feeds the training load widget, with values passed through
                        // as text.
                        foreach (DataRow dr in ds.Tables[14].Rows)
                        {
                            InputValues.lstPlayerDashBoardTR.Add(new PlayerDashBoardTR
                            {
                                trainingdate = dr["TRAININGDATE"].ToString(),
                                trainingrating = dr["TRAININGRATING"].ToString()
                            });
                        }

                        // Result set 12 holds one player's test results. DATE fills both x and z,
                        // and TOTALVALUES must parse as a double; a NULL or non-numeric value
                        // throws and aborts the dashboard.
                        foreach (DataRow dr in ds.Tables[12].Rows)
                        {
                            InputValues.lstPlayerRecentPerformance.Add(new PlayerRecentPerformance
                            {
                                Test = dr["TEST"].ToString(),
                                x = dr["DATE"].ToString(),
                                z = dr["DATE"].ToString(),
                                y = Convert.ToDouble(dr["TOTALVALUES"].ToString()),
                                TestCode = dr["TESTCODE"].ToString(),
                                PlayerName = dr["PLAYERNAME"].ToString()
                            });
                        }

                        // Result set 13 holds team test results: x is the member name and z the
                        // date. It has the same numeric requirement on TOTALVALUES.
                        foreach (DataRow dr in ds.Tables[13].Rows)
                        {
                            InputValues.lstTeamRecentPerformance.Add(new TeamRecentPerformance
                            {
                                Test = dr["TEST"].ToString(),
                                TestCode = dr["TESTCODE"].ToString(),
                                x = dr["NAME"].ToString(),
                                z = dr["DATE"].ToString(),
                                y = Convert.ToDouble(dr["TOTALVALUES"].ToString()),
                                TeamCode = dr["TEAMCODE"].ToString()
                            });
                        }
                        // Result set 11 lists the widgets configured for this user. Each row
                        // becomes one DashboardWizard whose Templete holds its HTML. WidgetName
                        // must match one of five lowercase names exactly; any other name gives an
                        // empty Templete and no data list.
                        foreach (DataRow dr in ds.Tables[11].Rows)
                        {
                            DashboardWizard DBitems = new DashboardWizard();
                            DBitems.Clientcode = dr["CLIENTCODE"].ToString();
                            DBitems.Usercode = dr["USERCODE"].ToString();
                            DBitems.ID = dr["ID"].ToString();
                            DBitems.WidgetName = dr["WIDGETNAME"].ToString();
                            // Every fragment is 33.33% wide, so three widgets fill one row of the
                            // client layout.
                            if (DBitems.WidgetName == "wellness")
                            {
                                // The player name comes from the first row of result set 17 and is
                                // HTML-encoded, since the rest of the string is raw markup. If
                                // that set has no rows, Rows[0] throws and the catch reports it.
                                // The ng-repeat reads Playerphoto.lstPlayerDashBoardWR on the
                                // client.
                                DashboardWizardContent.Append("   <div class=\"jdash-column\" style=\"width: 33.33%;\"><div class=\"jdash-widget\">" +
                                       "<h2 class=\"jdash-header top-radius\"> " + HttpUtility.HtmlEncode(ds.Tables[17].Rows[0]["PLAYERNAME"].ToString()) + " - Wellness Rating" +
                                            "</h2>" +
                                            "<div class=\"event-dtpkr player-info\">" +
                                                "<span class=\"input-group-btn txt-right\">" +
                                                                          "</span>" +
                                            "</div>" +
                                            "<div class=\"jdash-body  bottom-radius\">" +
                                                "<div class=\"player-profile\">" +
                                                    "<div class=\"table-scroll\">" +
                                                        "<table class=\"table table-condensed table-striped\">" +
                                                            "<thead>" +
                                                                "<tr>" +
                                                                    "<th class=\"col50 txt-left\">" +
                                                                        "<span>Weekly</span>" +
                                                                    "</th>" +
                                                                    "<th class=\"col50 txt-right\">" +
                                                                        "<span>Wellness %</span>" +
                                                                    "</th>" +
                                                                "</tr>" +
                                                            "</thead>" +
                                                            "<tbody class=\"content mCustomScrollbar\" custom-scroll>" +

                                                                "<tr ng-repeat=\"WR in Playerphoto.lstPlayerDashBoardWR|orderBy:sortByUP:reverseUP|filter:searchUP\"" +
                                                                    "class=\"{{lstAP.classTest}}\">" +
                                                                    "<td ng-bind=\"WR.wellnessdate\" class=\"col50 txt-left\" style=\"word-wrap: break-word;\">" +
                                                                    "</td>" +
                                                                   "<td ng-bind=\"WR.wellnessrating\" class=\"col50 txt-right\" style=\"word-wrap: break-word;\">" +
                                                                    "</td>" +
                                                                    "<!-- <td class=\"col50 txt-right\">" +
                                                                        "<div class=\"stats-count\">" +
                                                                            "<span class=\"br-3 red ng-binding\" ng-style=\"{'width' : WR.wellnessrating * 100 / 10 + '%'}\"" +
                                                                                "ng-bind=\"WR.wellnessrating\"></span>" +
                                                                        "</div>" +
                                                                    "</td>-->" +
                                                                "</tr>" +
                                                            "</tbody>" +
                                                        "</table>" +
                                                    "</div>" +
                                                "</div>" +
                                            "</div>" +

                                        "</div></div>");
                                // Assigns the same list object already on InputValues, so the
                                // wellness rows appear both at the top level and inside this
                                // widget's entry.
                                DBitems.lstPlayerDashBoardWR = InputValues.lstPlayerDashBoardWR;
                            }
                            else if (DBitems.WidgetName == "training")
                            {
                                // The same shape as the wellness widget, but the heading name
                                // comes from result set 16 and the rows bind to
                                // Playerphoto.lstPlayerDashBoardTR.
                                DashboardWizardContent.Append("<div class=\"jdash-column\" style=\"width: 33.33%;\"><div class=\"jdash-widget\">" +
                              "<h2 class=\"jdash-header top-radius\">  " + HttpUtility.HtmlEncode(ds.Tables[16].Rows[0]["PLAYERNAME"].ToString()) + " - Training Load" +
                                    "</h2>" +
                                    "<div class=\"event-dtpkr player-info\">" +
                                        "<span class=\"input-group-btn txt-right\">" +
                                                                               "</span>" +
                                    "</div>" +
                                    "<div class=\"jdash-body  bottom-radius\">" +
                                        "<div class=\"player-profile\">" +
                                            "<div class=\"table-scroll\">" +
                                                "<table class=\"table table-condensed table-striped\">" +
                                                    "<thead>" +
                                                        "<tr>" +
                                                            "<th class=\"col50 txt-left\">" +
                                                                "<span>Weekly</span>" +
                                                            "</th>" +
                                                            "<th class=\"col50 txt-right\">" +
                                                                "<span>Count</span>" +
                                                            "</th>" +
                                                        "</tr>" +
                                                    "</thead>" +
                                                    "<tbody class=\"content mCustomScrollbar\" custom-scroll>" +

                                                        "<tr ng-repeat=\"TR in Playerphoto.lstPlayerDashBoardTR\"" +
                                                            "class=\"{{lstAP.classTest}}\">" +
                                                            "<td ng-bind=\"TR.trainingdate\" class=\"col50 txt-left\" style=\"word-wrap: break-word;\">" +
                                                            "</td>" +
                                                           "<td ng-bind=\"TR.trainingrating\" class=\"col50 txt-right\" style=\"word-wrap: break-word;\">" +
                                                            "</td>" +
                                                        "</tr>" +
                                                    "</tbody>" +
                                                "</table>" +
                                            "</div>" +
                                        "</div>" +
                                    "</div>" +

                                "</div></div>");
                                // Shares the training list by reference, as with the wellness
                                // list.
                                DBitems.lstPlayerDashBoardTR = InputValues.lstPlayerDashBoardTR;
                            }
                            else if (DBitems.WidgetName == "injuries")
                            {
                                // The only widget with a fixed heading, so it reads no extra
                                // result set. Its rows bind to lstCoachTeamInjury from result set
                                // 6.
                                DashboardWizardContent.Append("<div class=\"jdash-column\" style=\"width: 33.33%;\"> <div class=\"jdash-widget\">" +
                                       "<h2 class=\"jdash-header top-radius\">" +
                                           "Summary of Injuries" +
                                        "</h2>" +
                                        "<div class=\"event-dtpkr player-info\">" +
                                            "<span class=\"input-group-btn txt-right\">" +
                                           "</span>" +
                                        "</div>" +
                                        "<div class=\"jdash-body bottom-radius\">" +
                                            "<div class=\"player-profile\">" +
                                                "<div class=\"table-scroll\">" +
                                                    "<table class=\"table table-condensed table-striped\">" +
                                                        "<thead>" +
                                                            "<tr>" +
                                                                "<th class=\"col50\">" +
                                                                    "<span>Team Name</span>" +
                                                                "</th>" +
                                                                "<th class=\"col50\">" +
                                                                    "<span>Injury Count</span>" +
                                                                "</th>" +
                                                            "</tr>" +
                                                        "</thead>" +
                                                        "<tbody class=\"content mCustomScrollbar\" custom-scroll>" +

                                                            "<tr ng-repeat=\"Injury in lstCoachTeamInjury|orderBy:sortByUP:reverseUP|filter:searchUP\"" +
                                                                "class=\"{{lstAP.classTest}}\">" +
                                                                "<td ng-bind=\"Injury.Name\" class=\"col50\" style=\"word-wrap: break-word;\">" +
                                                                "</td>" +
                                                                "<td ng-bind=\"Injury.Count\" class=\"col50\" style=\"word-wrap: break-word;\">" +
                                                                "</td>" +
                                                            "</tr>" +
                                                        "</tbody>" +
                                                    "</table>" +
                                                "</div>" +
                                            "</div>" +
                                        "</div>" +

                                    "</div></div>");
                                // Shares the injury list built from result set 6 with this widget
                                // entry.
                                DBitems.lstCoachTeamInjury = InputValues.lstCoachTeamInjury;

                            }
                            else if (DBitems.WidgetName == "playerrecentperformance")
                            {
                                // The heading uses the player name from result set 18. The select
                                // lists each TestCode once through the client-side unique filter,
                                // and choosing one calls PlayerRecentPerformanceChange to redraw
                                // the nvd3 chart.
                                DashboardWizardContent.Append("   <div class=\"jdash-column\" style=\"width: 33.33%;\"><div class=\"jdash-widget\">" +
                                       "<h2 class=\"jdash-header top-radius\">" + HttpUtility.HtmlEncode(ds.Tables[18].Rows[0]["PLAYERNAME"].ToString()) + " - Recent Performance</h2>" +
                                        "<div class=\"event-dtpkr\">" +
                                            "<select class=\"form-control\" name=\"cmbRecentPerformance\" ng-options=\"RecentPerformance.TestCode as RecentPerformance.Test for RecentPerformance in lstPlayerRecentPerformance|unique:'TestCode' \"" +
                                                "ng-model=\"DASHBOARDCoach.PlayerTest\" ng-change=\"PlayerRecentPerformanceChange(DASHBOARDCoach.PlayerTest)\">" +
                                                "<option value=\"\">Select</option>" +
                                            "</select>" +
                                        "</div>" +
                                        "<div class=\"jdash-body bottom-radius\">" +
                                            "<nvd3 options=\"PlayerRecentPerformanceoptions\" data=\"PlayerRecentPerformancegraphData\"" +
                                                "class=\"custom-chart\"></nvd3>" +
                                        "</div>" +


                                    "</div></div>");
                                // Gives the widget the player performance rows that the client
                                // filters by the chosen test.
                                DBitems.lstPlayerRecentPerformance = InputValues.lstPlayerRecentPerformance;
                            }
                            else if (DBitems.WidgetName == "teamrecentperformance")
                            {
                                // Team performance widget. Its select and nvd3 chart bind to
                                // lstTeamRecentPerformance and TeamRecentPerformanceChange, and
                                // the chart sits inside extra outer and inner wrappers.
                                DashboardWizardContent.Append("   <div class=\"jdash-column\" style=\"width: 33.33%;\"><div class=\"jdash-widget\">" +
                                       "<h2 class=\"jdash-header top-radius\">       Team" +
                                       "         Recent Performance" +
                                        "</h2>" +
                                        "<div class=\"event-dtpkr\">" +
                                            "<select class=\"form-control\" name=\"cmbRecentPerformance\" ng-options=\"RecentPerformance.TestCode as RecentPerformance.Test for RecentPerformance in lstTeamRecentPerformance|unique:'TestCode' \"" +
                                                "ng-model=\"DASHBOARDCoach.TeamTest\" ng-change=\"TeamRecentPerformanceChange(DASHBOARDCoach.TeamTest)\">" +
                                                "<option value=\"\">Select</option>" +
                                            "</select>" +
                                        "</div>" +
                                        "<div class=\"jdash-body bottom-radius\">" +
                                     "<div class=\"outer\"> <div class=\"inner\">" +
               "<nvd3 options=\"TeamRecentPerformanceoptions\" data=\"TeamRecentPerformancegraphData\"" +
                                                "class=\"custom-chart\"></nvd3>" +
                    "</div></div>" +
                                      "</div>" +


                                    "</div></div>");
                                // Shares the team performance rows from result set 13 with this
                                // widget.
                                DBitems.lstTeamRecentPerformance = InputValues.lstTeamRecentPerformance;
                            }

                            // Copies the markup for this widget only. For an unrecognised name the
                            // builder is empty, so Templete becomes an empty string.
                            DBitems.Templete = DashboardWizardContent.ToString();
                            // Without Clear, each later widget's Templete would also contain the
                            // markup of every widget before it.
                            DashboardWizardContent.Clear();
                            // Widget entries keep the row order of result set 11.
                            InputValues.lstFetchDashbordwizard.Add(DBitems);

                        }
                        // Set only after every result set has been mapped, so true means the whole
                        // dashboard was built.
                        InputValues.Status = true;
                        InputValues.Message = "Success";
                    }
                }

            }
            catch (Exception ex)
            {
                // The exception message goes back to the caller as Message; nothing is rethrown.
                InputValues.Status = false;
                InputValues.Message = ex.Message.ToString();
            }
            // The whole InputValues object, lists and status included, is handed to
            // CommonUtils.WriteJson, and the stream it returns is the response.
            return CommonUtils.WriteJson(InputValues);
        }


        /// <summary>
        /// Reloads only the event schedule for one date and team through
        /// AGAPT_DASHBOARD_COACH_EVENTSCHEDULER, using the same status and response handling as
        /// CoachDashboard.
        /// </summary>
        public Stream CoachEventDateChange(DashBoard InputValues)
        {
            // Only the schedule list is reset; any other lists the caller sent back are returned
            // as they came.
            InputValues.lstCoachEventSchedule = new List<CoachEventSchedule>();
         
            try
            {
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    // This procedure is read for its first result set only.
                    SqlCommand cmd = new SqlCommand("AGAPT_DASHBOARD_COACH_EVENTSCHEDULER", conn);
                    SqlDataAdapter da = new SqlDataAdapter(cmd);


                    conn.Open();
                    cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = InputValues.Clientcode;
                    cmd.Parameters.Add("@USERCODE", SqlDbType.NVarChar).Value = InputValues.Usercode;
                    // EventDate is parsed with Convert.ToDateTime, and the Date type drops any
                    // time part. Text that cannot be parsed throws before the query runs and ends
                    // in the catch.
                    cmd.Parameters.Add("@DATE", SqlDbType.Date).Value = Convert.ToDateTime(InputValues.EventDate);
                    // TEAM is sent as VarChar, unlike the NVarChar client and user codes.
                    cmd.Parameters.Add("@TEAM", SqlDbType.VarChar).Value = InputValues.TeamCode;
                    cmd.CommandType = CommandType.StoredProcedure;
                    DataSet ds = new DataSet();
                    da.Fill(ds);
                    conn.Close();

                    if (ds != null)
                    {
                        // Maps the schedule rows as the dashboard does, but without TEAMCODE.
                        foreach (DataRow dr in ds.Tables[0].Rows)
                        {
                            InputValues.lstCoachEventSchedule.Add(new CoachEventSchedule
                            {
                                EventCode = dr["EVENTCODE"].ToString(),
                                EventName = dr["EVENTNAME"].ToString(),
                                EventType = dr["EVENTTYPE"].ToString(),
                                StartDateTime = dr["STARTDATETIME"].ToString(),
                                EndDateTime = dr["ENDDATETIME"].ToString(),
                                EventTypeName = dr["EVENTTYPENAME"].ToString(),
                                EventTypeColor = dr["EVENTTYPECOLOR"].ToString(),
                                EventStatus = dr["EVENTSTATUS"].ToString(),
                                EventStatusName = dr["EVENTSTATUSNAME"].ToString(),
                                CurrentDate = dr["CURRENTDATE"].ToString(),
                                IsCreater = dr["ISCREATOR"].ToString(),
                                StartDate = dr["STARTDATE"].ToString(),
                                EndDate = dr["ENDDATE"].ToString()
                            });
                        }

                        // Success is reported only after every schedule row has been mapped.
                        InputValues.Status = true;
                        InputValues.Message = "Success";
                    }
                }

            }
            catch (Exception ex)
            {
                // On failure the schedule list holds any rows mapped before the error.
                InputValues.Status = false;
                InputValues.Message = ex.Message.ToString();
            }
            // Returns the updated request object through the same JSON writer as CoachDashboard.
            return CommonUtils.WriteJson(InputValues);
        }

    }
}
