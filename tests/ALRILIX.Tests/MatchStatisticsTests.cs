/*
 * Exercises statistics, upload, session summary, page view and support staff operations through
 * the running service. Each test first gives, through Rows, the result sets that named procedures
 * answer with, written as a JSON array of result sets that each hold an array of rows. It then
 * sends a request with Post or Send and checks the JSON answer. Last, it checks the parameters
 * each procedure was called with, read back through Calls. Tests in the "service" collection share
 * it and so run one at a time, and each starts with Rows even when no procedure needs rows.
 */
using System.Net;
using System.Text;
using System.Text.Json.Nodes;
using Xunit;
using static ALRILIX.Tests.Service;

namespace ALRILIX.Tests;

// src/AlriLix.MatchStats.cs and src/AlriLix.Connections.cs
[Collection("service")]
public class MatchStatisticsTests
{
    [Fact]
    public void GETSTATSGRIDDETAILS_reads_the_format_columns_of_the_category()
    {
        // One result set of two bowling rows; the columns follow the bowling format, so the
        // figures include DOTBALL and BBI but no maiden count.
        Rows(("SP_GETGRID_MATCHSTATS", """
            [[{"PLAYERCODE":"P1","PLAYERNAME":"Ann","PLAYERTEAMCODE":"PT","TEAMCODE":"T1","TEAMSHORTNAME":"TS","MATCHES":3,"INNINGS":3,"OVERS":12.2,"RUNS":80,"BALLS":74,"WICKETS":5,"ECONOMY":6.48,"DOTBALL":30,"BBI":"3/12","AVERAGE":16,"STRIKERATE":14.8,"FOURWICKETS":0,"FIVEWICKETS":0},
              {"PLAYERCODE":"P2","PLAYERNAME":"Bo","PLAYERTEAMCODE":"PT","TEAMCODE":"T1","TEAMSHORTNAME":"TS","MATCHES":2,"INNINGS":2,"OVERS":8,"RUNS":61,"BALLS":48,"WICKETS":1,"ECONOMY":7.62,"DOTBALL":12,"BBI":"1/20","AVERAGE":61,"STRIKERATE":48,"FOURWICKETS":0,"FIVEWICKETS":0}]]
            """));
        JsonNode result = Post("GETSTATSGRIDDETAILS", new { Parm = new { MatchFormat = "T20I", CompetitionCode = "C1", Category = "BOWLING" } });
        JsonArray bowling = result["BowlingMatchlistdetails"].AsArray();
        Assert.Equal(2, bowling.Count);
        // Numeric columns in the rows come back as strings in the answer, so 30 and 12 are
        // compared as "30" and "12".
        Assert.Equal(new[] { "30", "12" }, bowling.Select(row => (string)row["DotBall"]));
        Assert.Equal("3/12", (string)bowling[0]["BBI"]);
        // A column the category's rows lack stays absent from the row rather than becoming zero.
        Assert.Null(bowling[0]["Maiden"]);
        // With the BOWLING category asked for, the batting list is still present but empty.
        Assert.Empty(result["BattingMatchlistdetails"].AsArray());
        // Exactly one call is expected, and its parameters carry the category and competition from
        // Parm.
        JsonObject call = Assert.Single(Calls("SP_GETGRID_MATCHSTATS"));
        Assert.Equal("BOWLING", (string)call["@CATEGORY"]);
        Assert.Equal("C1", (string)call["@COMPETITIONCODE"]);
    }

    [Fact]
    public void UPDATEBATTINGSTATS_sends_one_call_a_player_with_empty_figures_as_null()
    {
        // Rows with no argument names no answers; the update operations need none to succeed here.
        Rows();
        Post("UPDATEBATTINGSTATS", new
        {
            Parm = new
            {
                MatchFormat = "ODI", CompetitionCode = "C1", TeamCode = "T1", CreatedBy = "U1", ModifiedBy = "U1",
                BattingList = new[]
                {
                    new { PlayerCode = "P1", PlayerName = "Ann", PlayerTeamCode = "PT", Matches = "3", Innings = "3", Runs = "55", Balls = "40", Average = "27.5", NotOuts = "" },
                    new { PlayerCode = "P2", PlayerName = "Bo", PlayerTeamCode = "PT", Matches = "1", Innings = "1", Runs = "7", Balls = "9", Average = "", NotOuts = "1" }
                }
            }
        });
        List<JsonObject> calls = Calls("SP_UPDATE_BATTINGSTATS");
        Assert.Equal(2, calls.Count);
        // One call is made per player in BattingList, in list order.
        Assert.Equal(new[] { "P1", "P2" }, calls.Select(call => (string)call["@PLAYERCODE"]));
        Assert.Equal(27.5m, (decimal)calls[0]["@AVERAGE"]);
        // An empty string for a figure reaches the procedure as null, not as zero: P2's Average ""
        // and P1's NotOuts "" both arrive null.
        Assert.Null(calls[1]["@AVERAGE"]);
        Assert.Null(calls[0]["@NOTOUTS"]);
        Assert.Equal(55m, (decimal)calls[0]["@RUNS"]);
        // @COUNT is the player's position in the list, starting at 0, so the two calls send "0"
        // and "1".
        Assert.Equal(new[] { "0", "1" }, calls.Select(call => (string)call["@COUNT"]));
    }

    [Fact]
    public void UPDATEBOWLINGSTATS_sends_one_call_a_bowler()
    {
        Rows();
        Post("UPDATEBOWLINGSTATS", new
        {
            Parm = new
            {
                MatchFormat = "T20I", CompetitionCode = "C1", TeamCode = "T1", CreatedBy = "U1", ModifiedBy = "U2",
                BowlingList = new[]
                {
                    new { PlayerCode = "P1", PlayerName = "Ann", PlayerTeamCode = "PT", Matches = "3", Innings = "3", Runs = "80", Balls = "74", Overs = "12.2", Wickets = "5" },
                    new { PlayerCode = "P2", PlayerName = "Bo", PlayerTeamCode = "PT", Matches = "2", Innings = "2", Runs = "61", Balls = "48", Overs = "", Wickets = "1" }
                }
            }
        });
        List<JsonObject> calls = Calls("SP_UPDATE_BOWLINGSTATS");
        Assert.Equal(2, calls.Count);
        // "12.2" is passed as the decimal 12.2, and P2's empty Overs as null, the same rule as for
        // batting.
        Assert.Equal(12.2m, (decimal)calls[0]["@OVERS"]);
        Assert.Null(calls[1]["@OVERS"]);
        Assert.Equal(1m, (decimal)calls[1]["@WICKETS"]);
        // ModifiedBy is taken from Parm for every bowler, apart from CreatedBy.
        Assert.Equal("U2", (string)calls[1]["@MODIFIEDBY"]);
    }

    [Fact]
    public void MOBILE_DOCUMENTFILEUPLOADSAVE_stores_the_file_and_shares_it_with_each_user()
    {
        // The insert procedure answers two result sets: the grid rows, then the inserted file ids,
        // of which the last, "42", is the one the shares refer to.
        Rows(("SP_DOCUMENTFILEUPLOAD_INSERT", """
            [[{"DOCUMENTFILECODE":"DOC1","PLAYERNAME":"Ann","CATEGORY":"Medical","DOCUMENTFILEDATE":"2026-12-01"},
              {"DOCUMENTFILECODE":"DOC2","PLAYERNAME":"Bo","CATEGORY":"Fitness","DOCUMENTFILEDATE":"2026-12-02"}],
             [{"DOCUMENTFILEID":"41"},{"DOCUMENTFILEID":"42"}]]
            """));
        MultipartFormDataContent body = new MultipartFormDataContent();
        // shareduserid ends with a comma; the test expects only U7 and U8 to be shared, so the
        // empty last part yields no share call.
        foreach ((string name, string value) in new[] { ("shareduserid", "U7,U8,"), ("newmessagephoto", Convert.ToBase64String(Encoding.UTF8.GetBytes("scan"))), ("filename", "scan.txt"),
            ("clientCode", "CL1"), ("DocumentFilename", "Scan"), ("TeamCode", "T1"), ("playerCode", "P1"), ("Uploaddate", "2026-12-01"), ("categoryCode", "MED"),
            ("KeyWords", "knee"), ("Createdby", "U1"), ("Modulecode", "M1") })
        {
            body.Add(new StringContent(value), name);
        }
        // Send posts the multipart form as is, and Read parses the answer as JSON.
        JsonNode result = Read(Send("MOBILE_DOCUMENTFILEUPLOADSAVE", body));
        Assert.True((bool)result["Status"]);
        // The grid is built from the first result set, one entry per row, under the key
        // Documnetcode.
        Assert.Equal(new[] { "DOC1", "DOC2" }, result["lstDocumentGridDetails"].AsArray().Select(row => (string)row["Documnetcode"]));
        // newmessagephoto is Base64; its decoded bytes "scan" are written under the data folder's
        // uploads/documentfileupload folder with the given filename.
        Assert.Equal("scan", File.ReadAllText(Path.Combine(Data, "uploads", "documentfileupload", "scan.txt")));
        JsonObject insert = Assert.Single(Calls("SP_DOCUMENTFILEUPLOAD_INSERT"));
        // The stored path is relative to the uploads folder and uses backslashes whatever the
        // platform.
        Assert.Equal(@"\documentfileupload\scan.txt", (string)insert["@DOCUMENTFILEPATH"]);
        // A plain date from the form is sent with a midnight time and milliseconds.
        Assert.Equal("2026-12-01T00:00:00.000", (string)insert["@DOCUMENTFILEDATE"]);
        List<JsonObject> shares = Calls("SP_DOCUMENTFILESHARE_INSERT");
        Assert.Equal(new[] { "U7", "U8" }, shares.Select(call => (string)call["@SHAREDUSER"]));
        // Every share call carries the id from the last row of the second result set, not "41"
        // from the first row.
        Assert.All(shares, call => Assert.Equal("42", (string)call["@DOCUMENTFILEID"]));
    }

    [Fact]
    public void LOADSESSIONSUMMARYSINGLEDAYALLDETAILS_computes_shares_rates_and_the_session_overs()
    {
        // Five result sets in order: partnerships, session batting card, session bowling card,
        // pace then spin figures, and team summary.
        Rows(("SP_APT_FETCHSESSIONSUMMARYDETAILS_SINGLEDAY", """
            [[{"RUNS":40,"PLAYER1":30,"PLAYER2":8,"STRIKER1":"Ann","NONSTRIKER1":"Bo","PLAYER1BALLS":20,"PLAYER2BALLS":10,"EXTRAS":2},
              {"RUNS":0,"PLAYER1":0,"PLAYER2":0,"STRIKER1":"Cy","NONSTRIKER1":"Di","PLAYER1BALLS":1,"PLAYER2BALLS":0,"EXTRAS":0}],
             [{"PLAYERNAME":"Ann","RUNS":30,"BALLS":20,"FOURS":3,"SIXS":1},{"PLAYERNAME":"Bo","RUNS":8,"BALLS":0,"FOURS":0,"SIXS":0}],
             [{"PLAYERNAME":"Ed","PLAYERCODE":"P5","OVERS":4,"RUNS":30,"BALLS":24,"ECON":7.5,"WICKETS":1,"SR":24},
              {"PLAYERNAME":"Fi","PLAYERCODE":"P6","OVERS":2,"RUNS":10,"BALLS":12,"ECON":5,"WICKETS":0,"SR":0}],
             [{"METASUBCODE":"MSC015","OVERS":6,"RUNS":30,"WKTS":1,"MAIDENS":0,"AVERG":30,"SR":36,"ECON":5,"DOTS":20},
              {"METASUBCODE":"MSC016","OVERS":3,"RUNS":10,"WKTS":3,"MAIDENS":1,"AVERG":3.33,"SR":6,"ECON":3.33,"DOTS":10}],
             [{"TEAMNAME":"Lions","OVERS":10,"RUNS":42,"RUNRATE":4.2,"WICKETS":2,"DOTS":30},{"TEAMNAME":"Tigers","OVERS":10,"RUNS":50,"RUNRATE":5,"WICKETS":1,"DOTS":25}]]
            """));
        JsonNode result = Post("LOADSESSIONSUMMARYSINGLEDAYALLDETAILS", new { MATCHCODE = "M1", MATCHTYPE = "MSC024", SESSIONNO = "2", INNINGSNO = "1" });
        JsonArray partnerships = result["lstSessionPartnerships"].AsArray();
        // Each share is a part of the partnership's runs: 30 of 40 is "75%", 8 of 40 is "20%" and
        // 2 of 40 is "5%". The second partnership has 0 runs and gives "0%" instead of failing on
        // a division by zero.
        Assert.Equal(new[] { "75%", "0%" }, partnerships.Select(row => (string)row["PartneshipA"]));
        Assert.Equal("20%", (string)partnerships[0]["PartneshipB"]);
        Assert.Equal("5%", (string)partnerships[0]["Extras"]);
        // Strike rate is runs per 100 balls with two decimals: 30 runs off 20 balls gives
        // "150.00". Bo's 0 balls give "0.00".
        Assert.Equal(new[] { "150.00", "0.00" }, result["lstSessionBatCard"].AsArray().Select(row => (string)row["SR"]));
        Assert.Equal(new[] { "P5", "P6" }, result["lstSessionBowlCard"].AsArray().Select(row => (string)row["PlayerCode"]));
        // Pace bowled 6 of the 9 overs (6 plus 3); 66.7 shows as "66%", so the fraction is
        // dropped, not rounded.
        Assert.Equal("66%", (string)result["lstSessionPace"][0]["PaceOversWidth"]);
        // Spin took 3 of the 4 wickets (1 plus 3), giving "75%".
        Assert.Equal("75%", (string)result["lstSessionSpin"][0]["SpinWktsWidth"]);
        Assert.Equal(new[] { "Lions", "Tigers" }, result["lstSessionTeamSummary"].AsArray().Select(row => (string)row["TeamName"]));
        JsonObject call = Assert.Single(Calls("SP_APT_FETCHSESSIONSUMMARYDETAILS_SINGLEDAY"));
        // The request gives only a session number and match type; the operation derives the over
        // range from them, overs 6 to 14 for session 2 of this type.
        Assert.Equal("6", (string)call["@STARTOVER"]);
        Assert.Equal("14", (string)call["@ENDOVER"]);
    }

    [Fact]
    public void PAGEVIEWCOUNTINSERT_records_the_page_view()
    {
        Rows();
        Post("PAGEVIEWCOUNTINSERT", new { pageViewCount = new { ClientCode = "CL1", UserCode = "U1", pageName = "Dashboard", Device = "Android" } });
        // The page view is recorded with one call to the insert procedure; the request's Device
        // field arrives as @DEVICETYPE.
        JsonObject call = Assert.Single(Calls("DORVARIA_PAGEVIEWCOUNT_INSERT"));
        Assert.Equal("Dashboard", (string)call["@PAGENAME"]);
        Assert.Equal("Android", (string)call["@DEVICETYPE"]);
    }

    [Fact]
    public void APT_FETCHSUPPORTSTAFF_MAP_joins_staff_teams_and_match_centre_teams()
    {
        // The first procedure answers staff and then teams as two result sets; the second
        // procedure answers the other list of teams.
        Rows(("APT_FETCH_MAPSUPPORTSTAFF", """
            [[{"SSCODE":"S1","SUPPORTSTAFF":"Coach A","TEAMCODE":"T1"},{"SSCODE":"S2","SUPPORTSTAFF":"Physio B","TEAMCODE":"T2"}],
             [{"TEAMCODE":"T1","TEAMNAME":"Lions"},{"TEAMCODE":"T2","TEAMNAME":"Tigers"}]]
            """), ("SP_APT_FETCHCAPSUPPORTSTAFF_TEAMMAP", """
            [[{"TEAMCODE":"C1","TEAMNAME":"Cap Lions"},{"TEAMCODE":"C2","TEAMNAME":"Cap Tigers"}]]
            """));
        JsonNode result = Post("APT_FETCHSUPPORTSTAFF_MAP", new { Pram = new { Clientcode = "CL1" } });
        Assert.Equal(new[] { "Coach A", "Physio B" }, result["aptteams"].AsArray().Select(row => (string)row["supportStaffName"]));
        Assert.Equal(new[] { "Lions", "Tigers" }, result["captemas"].AsArray().Select(row => (string)row["Teamname"]));
        // captemsAvailable comes from the second procedure, a separate call made after the first.
        Assert.Equal(new[] { "C1", "C2" }, result["captemsAvailable"].AsArray().Select(row => (string)row["CAPTeamcode"]));
        Assert.Equal("CL1", (string)Assert.Single(Calls("APT_FETCH_MAPSUPPORTSTAFF"))["@CLIENTCODE"]);
    }

    [Fact]
    public void APT_INSERTSUPPORTSTAFF_MAP_inserts_each_mapping_and_returns_the_mapped_staff()
    {
        // Each insert call answers a status set and then the mapped staff, two rows each.
        Rows(("SELNORIX_SUPPORTSTAFF_MAPPINGINSERT", """
            [[{"ERRORSTATUS":"SUCCESS"}],
             [{"STAFFCODE":"S1","STAFFNAME":"Coach A","CAPTEAMNAME":"Cap Lions"},{"STAFFCODE":"S2","STAFFNAME":"Physio B","CAPTEAMNAME":"Cap Tigers"}]]
            """));
        JsonNode result = Post("APT_INSERTSUPPORTSTAFF_MAP", new
        {
            Pram = new
            {
                Clientcode = "CL1", UserCode = "U1",
                lstMappingSupportStaffs = new[]
                {
                    new { APTTeams = "T1", APTTeamName = "Lions", CAPTeams = "C1", CAPTeamName = "Cap Lions", SupportStaffCode = "S1", SupportStaffName = "Coach A" },
                    new { APTTeams = "T2", APTTeamName = "Tigers", CAPTeams = "C2", CAPTeamName = "Cap Tigers", SupportStaffCode = "S2", SupportStaffName = "Physio B" }
                }
            }
        });
        // each call's rows are added to the same DataSet, so the mapped staff come back once a call
        Assert.Equal(new[] { "S1", "S2", "S1", "S2" }, result.AsArray().Select(row => (string)row["supportStaffCode"]));
        // One insert call per mapping, in list order.
        Assert.Equal(new[] { "C1", "C2" }, Calls("SELNORIX_SUPPORTSTAFF_MAPPINGINSERT").Select(call => (string)call["@CAPTEAMCODE"]));
    }

    [Fact]
    public void A_procedure_that_answers_no_result_set_makes_the_operation_fail()
    {
        Rows();
        HttpResponseMessage response = Send("APT_FETCHSUPPORTSTAFF_MAP", new { Pram = new { Clientcode = "CL1" } });
        Assert.Equal(HttpStatusCode.InternalServerError, response.StatusCode);
        // With no result set from the first procedure the operation stops with a server error
        // before it runs the second query.
        Assert.Empty(Calls("SP_APT_FETCHCAPSUPPORTSTAFF_TEAMMAP"));
    }
}
