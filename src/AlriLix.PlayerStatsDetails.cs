/*
 * Builds AngularJS table markup for assessment screens and returns cricket player statistics and
 * pitch-map data as JSON streams. The five template methods share one pattern: they HTML-encode
 * the test name, escape the test code with AngularLiteral, and emit an accordion table. Each table
 * filters scope lists such as lstMMTColumn, lstMMTPlayer and lstMMTDetails down to one Testcode,
 * so the page's scope must define those lists and the sort handlers. The three data methods call a
 * stored procedure on the ConMatchCenter connection, passing the Teamcode app setting. They copy
 * each returned row into data-contract objects as strings and hand the result to
 * CommonUtils.WriteJson.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Text;
using System.Data.SqlClient;
using System.Data;
using System.IO;
using ALRILIX.DataContract;
using System.Net.Mail;
using System.Configuration;
namespace ALRILIX
{
    public partial class AlriLix : IAlriLix
    {
        //Generate MMT Temaplate
        public string TempletecreateforTestBasisMMT(string screencode, string Maxtrials, string Testcode, string Testname)
        {
            // Markup is appended piece by piece and returned as one string. The caller gets only
            // HTML text, and Angular binds the {{...}} expressions later against the page scope.
            StringBuilder starflashtemplete = new StringBuilder();

            // The name is inserted as raw HTML text, so it is encoded first. For example, "A<B"
            // becomes "A&lt;B", which keeps a name from opening a tag.
            Testname = System.Net.WebUtility.HtmlEncode(Testname);
            // The test code goes inside single-quoted Angular literals within double-quoted
            // attributes. AngularLiteral escapes it for both layers.
            Testcode = AngularLiteral(Testcode);

            // ng-show ties this block's visibility to the scope flag MMTTestTitle. The other
            // templates use their own flags in the same way.
            starflashtemplete.Append("<div class=\"column-6 accordion\" form-accordion ng-show=\"MMTTestTitle\">");
            // ng-non-bindable stops Angular from evaluating {{ }} inside the heading, so a test
            // name that contains braces is shown as plain text.
            starflashtemplete.Append(" <h2 ng-non-bindable> " + Testname + "</h2>");
            starflashtemplete.Append(" <div class=\"accordion-form assessment-table\"><div class=\"table-scroll\">");
            starflashtemplete.Append("<table class=\"table table-condensed table-striped\">");
            starflashtemplete.Append("<thead>");
            starflashtemplete.Append("<tr>");
            // The Player header spans both header rows (rowspan 2), because the second row holds
            // only the per-column sub-headings.
            starflashtemplete.Append("<th class=\"col150 txt-center\" rowspan=\"2\"> <span ng-click=\"sort('Playername')\">Player</span> <span class=\"fa sort-icon\" ng-show=\"sortBy=='Playername'\" ng-class=\"{'fa-angle-up':reverse,'fa-angle-down':!reverse}\"></span></th>");

            // Each matching column gets one parent header with colspan 3, to sit above the three
            // sub-headings (Left, Right, Central) in the next row. If the colspan and the
            // sub-heading count differ, the headers fall out of line with the cells.
            starflashtemplete.Append("<th class=\"col150 txt-center parent-table\" colspan=\"3\" ng-repeat=\"Column in lstMMTColumn  | filter : {Testcode: '" + Testcode + "'} \"><span ng-click=\"sort('Columnname')\">{{Column.Columnname}}</span> <span class=\"fa sort-icon\" ng-show=\"sortBy=='Columnname'\" ng-class=\"{'fa-angle-up':reverse,'fa-angle-down':!reverse}\"> </span></th></tr>");

            // ng-repeat-start and ng-repeat-end repeat a group of three sibling th cells for each
            // column. This yields Left/Right/Central once per column, in the same order as the
            // parent headers above.
            starflashtemplete.Append("<tr> <th class=\"col50 txt-center\" ng-repeat-start=\"Column in lstMMTColumn | filter : {Testcode: '" + Testcode + "'}\">Left </th><th class=\"col50 txt-center\"> Right </th> <th class=\"col50 txt-center\" ng-repeat-end>Central</th></tr>");

            starflashtemplete.Append("</thead>");
            // Each player gets its own tbody. Rows are limited to this test's code, so one shared
            // player list can feed several test tables on the page.
            starflashtemplete.Append("<tbody ng-repeat=\"Player in lstMMTPlayer | filter : {Testcode: '" + Testcode + "'} \">");
            // Detail rows are matched to the player on Playername and to the test on Testcode.
            // Detail objects use the property Playername, while player objects use PlayerName.
            starflashtemplete.Append("<tr><td class=\"col150 txt-center\">{{Player.PlayerName}}</td><td class=\"col50 txt-center\" ng-repeat-start=\"MMT in lstMMTDetails  | filter : {Playername: Player.PlayerName,Testcode: '" + Testcode + "'}\">  {{MMT.Left}} </td> ");

            // The three td cells per detail record are the body counterpart of the three
            // sub-headings. The closing tags end the table and the three wrapping divs opened
            // above.
            starflashtemplete.Append("<td class=\"col50 txt-center\">{{MMT.Right}}</td><td class=\"col50 txt-center\" ng-repeat-end>{{MMT.Central}}</td></tr></tbody></table></div></div></div>");

            return starflashtemplete.ToString();
        }
        //Generate GAINT Temaplate
        public string TempletecreateforTestBasisGAINT(string screencode, string Maxtrials, string Testcode, string Testname)
        {
            // Same layout as the MMT template, but bound to the lstGAINT lists and the
            // GAINTTestTitle flag, with four values per column instead of three.
            StringBuilder starflashtemplete = new StringBuilder();

            Testname = System.Net.WebUtility.HtmlEncode(Testname);
            Testcode = AngularLiteral(Testcode);

            starflashtemplete.Append("<div class=\"column-6 accordion\" form-accordion ng-show=\"GAINTTestTitle\">");
            starflashtemplete.Append(" <h2 ng-non-bindable> " + Testname + "</h2>");
            starflashtemplete.Append(" <div class=\"accordion-form assessment-table\"><div class=\"table-scroll\">");
            starflashtemplete.Append("<table class=\"table table-condensed table-striped\">");
            starflashtemplete.Append("<thead>");
            starflashtemplete.Append("<tr>");
            starflashtemplete.Append("<th class=\"col150 txt-center\" rowspan=\"2\"> <span ng-click=\"sort('Playername')\">Player</span> <span class=\"fa sort-icon\" ng-show=\"sortBy=='Playername'\" ng-class=\"{'fa-angle-up':reverse,'fa-angle-down':!reverse}\"></span></th>");

            // colspan 4 matches the four sub-headings Left, Right, Central and Value emitted in
            // the next row.
            starflashtemplete.Append("<th class=\"col200 txt-center parent-table\" colspan=\"4\" ng-repeat=\"Column in lstGAINTColumn  | filter : {Testcode: '" + Testcode + "'} \"><span ng-click=\"sort('Columnname')\">{{Column.Columnname}}</span> <span class=\"fa sort-icon\" ng-show=\"sortBy=='Columnname'\" ng-class=\"{'fa-angle-up':reverse,'fa-angle-down':!reverse}\"> </span></th></tr>");

            // The repeat group spans four th cells, from the ng-repeat-start cell to the
            // ng-repeat-end cell, so each column contributes four sub-headings.
            starflashtemplete.Append("<tr> <th class=\"col50 txt-center\" ng-repeat-start=\"Column in lstGAINTColumn | filter : {Testcode: '" + Testcode + "'}\">Left </th><th class=\"col50 txt-center\"> Right </th><th class=\"col50 txt-center\"> Central </th> <th class=\"col50 txt-center\" ng-repeat-end>Value</th></tr>");

            starflashtemplete.Append("</thead>");
            starflashtemplete.Append("<tbody ng-repeat=\"Player in lstGAINTPlayer | filter : {Testcode: '" + Testcode + "'} \">");
            // Detail cells start a four-cell repeat group per matching GAINT record, filtered to
            // this player and test code.
            starflashtemplete.Append("<tr><td class=\"col150 txt-center\">{{Player.PlayerName}}</td><td class=\"col50 txt-center\" ng-repeat-start=\"GAINT in lstGAINTDetails  | filter : {Playername: Player.PlayerName,Testcode: '" + Testcode + "'}\">  {{GAINT.Left}} </td> ");

            starflashtemplete.Append("<td class=\"col50 txt-center\">{{GAINT.Right}}</td><td class=\"col50 txt-center\">{{GAINT.Central}}</td><td class=\"col50 txt-center\" ng-repeat-end>{{GAINT.Value}}</td></tr></tbody></table></div></div></div>");

            return starflashtemplete.ToString();
        }
        //Generate Posture Temaplate
        public string TempletecreateforTestBasisPOSTURE(string screencode, string Maxtrials, string Testcode, string Testname)
        {
            // Same four-value layout as the GAINT template, bound instead to the lstPOSTURE lists
            // and the POSTURETestTitle flag.
            StringBuilder starflashtemplete = new StringBuilder();

            Testname = System.Net.WebUtility.HtmlEncode(Testname);
            Testcode = AngularLiteral(Testcode);

            starflashtemplete.Append("<div class=\"column-6 accordion\" form-accordion ng-show=\"POSTURETestTitle\">");
            starflashtemplete.Append(" <h2 ng-non-bindable> " + Testname + "</h2>");
            starflashtemplete.Append(" <div class=\"accordion-form assessment-table\"><div class=\"table-scroll\">");
            starflashtemplete.Append("<table class=\"table table-condensed table-striped\">");
            starflashtemplete.Append("<thead>");
            starflashtemplete.Append("<tr>");
            starflashtemplete.Append("<th class=\"col150 txt-center\" rowspan=\"2\"> <span ng-click=\"sort('Playername')\">Player</span> <span class=\"fa sort-icon\" ng-show=\"sortBy=='Playername'\" ng-class=\"{'fa-angle-up':reverse,'fa-angle-down':!reverse}\"></span></th>");

            // colspan 4 lines up with the four sub-headings (Left, Right, Central, Value) per
            // posture column.
            starflashtemplete.Append("<th class=\"col200 txt-center parent-table\" colspan=\"4\" ng-repeat=\"Column in lstPOSTUREColumn  | filter : {Testcode: '" + Testcode + "'} \"><span ng-click=\"sort('Columnname')\">{{Column.Columnname}}</span> <span class=\"fa sort-icon\" ng-show=\"sortBy=='Columnname'\" ng-class=\"{'fa-angle-up':reverse,'fa-angle-down':!reverse}\"> </span></th></tr>");

            starflashtemplete.Append("<tr> <th class=\"col50 txt-center\" ng-repeat-start=\"Column in lstPOSTUREColumn | filter : {Testcode: '" + Testcode + "'}\">Left </th><th class=\"col50 txt-center\"> Right </th><th class=\"col50 txt-center\"> Central </th> <th class=\"col50 txt-center\" ng-repeat-end>Value</th></tr>");

            starflashtemplete.Append("</thead>");
            starflashtemplete.Append("<tbody ng-repeat=\"Player in lstPOSTUREPlayer | filter : {Testcode: '" + Testcode + "'} \">");
            // The repeat variable is named POITURE. The closing cells on the next statement must
            // use the same name to bind Right, Central and Value.
            starflashtemplete.Append("<tr><td class=\"col150 txt-center\">{{Player.PlayerName}}</td><td class=\"col50 txt-center\" ng-repeat-start=\"POITURE in lstPOSTUREDetails  | filter : {Playername: Player.PlayerName,Testcode: '" + Testcode + "'}\">  {{POITURE.Left}} </td> ");

            starflashtemplete.Append("<td class=\"col50 txt-center\">{{POITURE.Right}}</td><td class=\"col50 txt-center\">{{POITURE.Central}}</td><td class=\"col50 txt-center\" ng-repeat-end>{{POITURE.Value}}</td></tr></tbody></table></div></div></div>");

            return starflashtemplete.ToString();
        }

        //Generate sandc Template
        public string TempletecreateforTestBasissandc(string screencode, string Maxtrials, string Testcode, string Testname)
        {
            // Unlike the fixed-width templates, this one sizes its sub-columns from the trial
            // count. It emits one Trial-N heading and one SC.TrailN cell per trial.
            StringBuilder starflashtemplete = new StringBuilder();
            // The trial count is kept as text because it is used both in string comparisons and in
            // the colspan attribute. A null Maxtrials throws NullReferenceException here.
            string maxtrial = Maxtrials.ToString();
            // The 270 width units are split evenly across trials by integer division. "3" gives
            // col90 and "4" gives col67. "0" throws DivideByZeroException, and non-numeric text
            // throws FormatException from Convert.ToInt16.
            int colsize = 270 / (Convert.ToInt16(Maxtrials));

            Testname = System.Net.WebUtility.HtmlEncode(Testname);
            Testcode = AngularLiteral(Testcode);

            starflashtemplete.Append("<div class=\"column-6 accordion\" form-accordion ng-show=\"SCTestTitle\">");
            starflashtemplete.Append(" <h2 ng-non-bindable> " + Testname + "</h2>");
            starflashtemplete.Append(" <div class=\"accordion-form assessment-table\"><div class=\"table-scroll\">");
            starflashtemplete.Append("<table class=\"table table-condensed table-striped\">");
            starflashtemplete.Append("<thead>");
            starflashtemplete.Append("<tr>");
            // Sorting here uses sortUP, sortByUP and reverseUP rather than sort, sortBy and
            // reverse. The tbody repeat below applies the same sortByUP and reverseUP values
            // through orderBy.
            starflashtemplete.Append("<th class=\"col150 txt-center\" rowspan=\"2\" > <span ng-click=\"sortUP('PlayerName')\" style=\"cursor: pointer\">Player</span> <span class=\"fa sort-icon\" ng-show=\"sortByUP=='PlayerName'\" ng-class=\"{'fa-angle-up':reverseUP,'fa-angle-down':!reverseUP}\"></span></th>");
            // The parent header spans as many columns as there are trials, so each test column
            // sits above its Trial-1..Trial-N sub-headings.
            starflashtemplete.Append("<th class=\"col270 txt-center parent-table\" colspan=\"" + maxtrial + "\" ng-repeat=\"Column in lstSCColumn  | filter : {Testcode: '" + Testcode + "'} \"><span ng-click=\"sort('Columnname')\">{{Column.Columnname}}</span> <span class=\"fa sort-icon\" ng-show=\"sortBy=='Columnname'\" ng-class=\"{'fa-angle-up':reverse,'fa-angle-down':!reverse}\"> </span></th></tr>");
            starflashtemplete.Append("<tr>");

            //MAX TRAILS MORE THAN ONECOLUMN 

            if (maxtrial == "1")
            {
                // With a single trial there is nothing to group, so a plain ng-repeat emits one
                // Trial-1 heading per column.
                starflashtemplete.Append(" <th class=\"col" + colsize + " txt-center\" ng-repeat=\"Column in lstSCColumn  | filter : {Testcode: '" + Testcode + "'} \">"); ; starflashtemplete.Append("<label>" + "Trial-" + 1 + "</label>");
                starflashtemplete.Append("</th>");
            }
            else
            {
                // For two or more trials, the first heading opens the repeat group
                // (ng-repeat-start), the last closes it (ng-repeat-end), and the middle ones are
                // plain. With "3", each column gets Trial-1, Trial-2 and Trial-3.
                for (int L = 1; L <= Convert.ToInt16(maxtrial); L++)
                {
                    // Only the first cell carries the repeat expression. Angular repeats
                    // everything from here through the ng-repeat-end cell as one unit.
                    if (L == 1)//Left
                    {
                        starflashtemplete.Append(" <th class=\"col" + colsize + " txt-center\" ng-repeat-start=\"Column in lstSCColumn  | filter : {Testcode: '" + Testcode + "'} \">"); starflashtemplete.Append("<label>" + "Trial-" + L + "</label>");
                        starflashtemplete.Append("</th>");
                    }
                    else if (L == Convert.ToInt16(maxtrial))//END
                    {
                        // The last trial closes the group. With two trials, L=2 lands here and
                        // there are no middle cells.
                        starflashtemplete.Append(" <th class=\"col" + colsize + " txt-center\" ng-repeat-end>"); starflashtemplete.Append("<label>" + "Trial-" + L + "</label>");
                        starflashtemplete.Append("</th>");
                    }
                    else//MID 
                    {
                        // Middle trials (L from 2 to N-1) need no directive, because the
                        // surrounding start/end cells already include them in the repeat.
                        starflashtemplete.Append("<th class=\"col" + colsize + " txt-center\">"); starflashtemplete.Append("<label>" + "Trial-" + L + "</label>");
                        starflashtemplete.Append("</th>");
                    }
                }
            }
            starflashtemplete.Append("</tr>");
            starflashtemplete.Append("</thead>");
            // orderBy is applied before the Testcode filter, so players are sorted by the sortByUP
            // property and then limited to this test.
            starflashtemplete.Append("<tbody ng-repeat=\"Player in lstSCPlayer|orderBy:sortByUP:reverseUP| filter : {Testcode: '" + Testcode + "'} \">");
            starflashtemplete.Append("<tr>");
            // ng-bind writes the player name as text. It does the same job as
            // {{Player.PlayerName}} in the other templates.
            starflashtemplete.Append("<td class=\"col150 txt-center\" ng-bind=\"Player.PlayerName\">");
            starflashtemplete.Append("</td>");
            // The body follows the same one-versus-many branching as the header, so each Trial-N
            // heading has a matching SC.TrailN cell. The data property is spelled Trail, and it is
            // built as "SC.Trail" plus the number, for example SC.Trail2.
            if (maxtrial == "1")
            {
                starflashtemplete.Append(" <td class=\"col" + colsize + " txt-center\" ng-repeat=\"SC in lstSCDetails  | filter : {Playername: Player.PlayerName ,Testcode: '" + Testcode + "' } \">");
                starflashtemplete.Append("{{SC.Trail" + 1 + "}}");
                starflashtemplete.Append("</td>");
            }
            else
            {
                // The trial loop runs again for the body cells. The cell count per detail record
                // therefore always equals the heading count per column.
                for (int L = 1; L <= Convert.ToInt16(maxtrial); L++)
                {
                    if (L == 1)//Left
                    {
                        starflashtemplete.Append(" <td class=\"col" + colsize + " txt-center\" ng-repeat-start=\"SC in lstSCDetails  | filter : {Playername: Player.PlayerName,Testcode: '" + Testcode + "'} \">");

                        starflashtemplete.Append("{{SC.Trail" + L + "}}");
                        starflashtemplete.Append("</td>");
                    }
                    else if (L == Convert.ToInt16(maxtrial))//END
                    {
                        // This closes the per-record group opened at L == 1. The last trial's
                        // value, such as SC.Trail3 for three trials, is the final cell in the
                        // group.
                        starflashtemplete.Append(" <td class=\"col" + colsize + " txt-center\" ng-repeat-end>");
                        starflashtemplete.Append("{{SC.Trail" + L + "}}");
                        starflashtemplete.Append("</td>");
                    }
                    else//MID 
                    {
                        starflashtemplete.Append("<td class=\"col" + colsize + " txt-center\">");
                        starflashtemplete.Append("{{SC.Trail" + L + "}}");
                        starflashtemplete.Append("</td>");
                    }
                }
            }

            // The tbody, table and three wrapper divs are closed separately here, rather than in
            // one appended string as in the other templates.
            starflashtemplete.Append("</tbody>");
            starflashtemplete.Append("</table>");
            starflashtemplete.Append("</div>");
            starflashtemplete.Append("</div>");
            starflashtemplete.Append("</div>");


            return starflashtemplete.ToString();
        }

        //Generate Coaching Template
        public string TempletecreateforTestBasisCOACHING(string screencode, string Maxtrials, string Testcode, string Testname)
        {
            // Single-value layout: each coaching column has one Description cell per player, so no
            // ng-repeat-start/end grouping is needed.
            StringBuilder starflashtemplete = new StringBuilder();

            Testname = System.Net.WebUtility.HtmlEncode(Testname);
            Testcode = AngularLiteral(Testcode);

            starflashtemplete.Append("<div class=\"column-6 accordion\" form-accordion ng-show=\"COACHINGTestTitle\">");
            starflashtemplete.Append(" <h2 ng-non-bindable> " + Testname + "</h2>");
            starflashtemplete.Append(" <div class=\"accordion-form assessment-table\"><div class=\"table-scroll\">");
            starflashtemplete.Append("<table class=\"table table-condensed table-striped\">");
            starflashtemplete.Append("<thead>");
            starflashtemplete.Append("<tr>");
            starflashtemplete.Append("<th class=\"col150 txt-center\" rowspan=\"2\"> <span ng-click=\"sort('Playername')\">Player</span> <span class=\"fa sort-icon\" ng-show=\"sortBy=='Playername'\" ng-class=\"{'fa-angle-up':reverse,'fa-angle-down':!reverse}\"></span></th>");

            // colspan 1 matches the single Description sub-heading under each column.
            starflashtemplete.Append("<th class=\"col150 txt-center parent-table\" colspan=\"1\" ng-repeat=\"Column in lstCOACHINGColumn  | filter : {Testcode: '" + Testcode + "'} \"><span ng-click=\"sort('Columnname')\">{{Column.Columnname}}</span> <span class=\"fa sort-icon\" ng-show=\"sortBy=='Columnname'\" ng-class=\"{'fa-angle-up':reverse,'fa-angle-down':!reverse}\"> </span></th></tr>");

            // A plain ng-repeat is enough here, because each column contributes exactly one
            // sub-heading.
            starflashtemplete.Append("<tr> <th class=\"col150 txt-center\" ng-repeat=\"Column in lstCOACHINGColumn | filter : {Testcode: '" + Testcode + "'}\">Description </th></tr>");

            starflashtemplete.Append("</thead>");
            starflashtemplete.Append("<tbody ng-repeat=\"Player in lstCOACHINGPlayer | filter : {Testcode: '" + Testcode + "'} \">");
            // Each matching coaching record for this player and test produces one cell showing its
            // Description.
            starflashtemplete.Append("<tr><td class=\"col150 txt-center\">{{Player.PlayerName}}</td><td class=\"col150 txt-center\" ng-repeat=\"COACHING in lstCOACHINGDetails  | filter : {Playername: Player.PlayerName,Testcode: '" + Testcode + "'}\">  {{COACHING.Description}} </td> ");


            // This closes the player row and tbody that the repeat opened, then the table and the
            // wrapper divs.
            starflashtemplete.Append("</tr></tbody></table></div></div></div>");

            return starflashtemplete.ToString();
        }

        //Escapes a value for a single-quoted Angular string literal inside a double-quoted HTML attribute
        private static string AngularLiteral(string value)
        {
            // Null is passed through unchanged. When a null value is concatenated into the markup
            // it appears as an empty string.
            if (value == null)
            {
                return value;
            }
            // Backslashes are doubled before quotes are escaped, so the backslash added before
            // each quote is not itself doubled. O'Neil becomes O\'Neil, and HtmlEncode then gives
            // O\&#39;Neil. The browser decodes the attribute back to O\'Neil, which Angular reads
            // as the literal O'Neil.
            return System.Net.WebUtility.HtmlEncode(value.Replace("\\", "\\\\").Replace("'", "\\'"));
        }

        #region Error Write logs
        private void ErrorLog(string Status)
        {
        }
        #endregion

        //Batting Player Details
        public Stream BATTINGPLAYERSTATS_DETAILS(BattingPlayerStatsDetails PlayerStatsDetails)
        {
            // Builds a response holding current batting figures (first result set) and history
            // figures (second result set) for one player, competition and season.
            BattingPlayerStatsDetails _statsDetails = new BattingPlayerStatsDetails();
            _statsDetails.BattingPlayerStats = new List<BattingPlayerStats>();
            List<BattingPlayerStats> _battingplayerstats = new List<BattingPlayerStats>();
            List<BattingPlayerStats> _battinghistoryplayerstats = new List<BattingPlayerStats>();
            try
            {
                // The using block disposes the connection when the method returns, including after
                // WriteJson has built the stream.
                using (SqlConnection con = new SqlConnection(ConMatchCenter))
                {
                    Status stats = new Status();
                    // The query is run through the stored procedure with typed parameters. The
                    // request values are never concatenated into SQL text.
                    SqlCommand cmd = new SqlCommand("SP_APT_BATTING_PERFORMANCESTATS_PLAYERDETAILS", con);
                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@COMPETITIONCODE", SqlDbType.NVarChar).Value = PlayerStatsDetails.CompetitionCode;
                    cmd.Parameters.Add("@SEASONCODE", SqlDbType.NVarChar).Value = PlayerStatsDetails.SeasonCode;
                    cmd.Parameters.Add("@PLAYERCODE", SqlDbType.NVarChar).Value = PlayerStatsDetails.PlayerCode;
                    // The team code comes from the Teamcode appSettings key, not from the request.
                    // If the key is missing, ToString() on null throws NullReferenceException.
                    cmd.Parameters.Add("@TEAMCODE", SqlDbType.NVarChar).Value = ConfigurationManager.AppSettings["Teamcode"].ToString();
     
                    DataSet ds = new DataSet();
                    // Fill opens and closes the connection itself, and loads each result set of
                    // the procedure as a separate table in the DataSet.
                    da.Fill(ds);

                    // Table 0 supplies the current stats rows. Each column value is converted with
                    // ToString, so database nulls become empty strings and every figure reaches
                    // the client as text.
                    foreach (DataRow drow in ds.Tables[0].Rows)
                    {
                        BattingPlayerStats _playerstats = new BattingPlayerStats();
                        _playerstats.Matches = drow["MATCHES"].ToString();
                        _playerstats.Innings = drow["INNINGS"].ToString();
                        _playerstats.Runs = drow["RUNS"].ToString();
                        _playerstats.Balls = drow["BALLS"].ToString();
                        _playerstats.Average = drow["AVERAGE"].ToString();
                        _playerstats.StrikeRate = drow["STRIKERATE"].ToString();
                        _playerstats.Hundred = drow["CENTURIES"].ToString();
                        _playerstats.Fifty = drow["FIFTIES"].ToString();
                        _playerstats.NotOuts = drow["NOTOUTS"].ToString();
                        _playerstats.FiftyPship = drow["FIFTYPLUSPSHIP"].ToString();
                        _playerstats.HundredPship = drow["HUNDREDPLUSPSHIP"].ToString();
                        _playerstats.BoundaryPer = drow["BOUNDARYPER"].ToString();
                        _playerstats.PlayerName = drow["PLAYERNAME"].ToString();
                        _playerstats.PlayerPhoto = drow["PLAYERPHOTO"].ToString();
                        _playerstats.PlayerTeam = drow["PLAYERTEAM"].ToString();
                        _battingplayerstats.Add(_playerstats);
                    }
                    // Table 1 has the same columns and fills the history list. If the procedure
                    // returns only one result set, Tables[1] throws IndexOutOfRangeException.
                    foreach (DataRow drow in ds.Tables[1].Rows)
                    {
                        BattingPlayerStats _playerstats = new BattingPlayerStats();
                        _playerstats.Matches = drow["MATCHES"].ToString();
                        _playerstats.Innings = drow["INNINGS"].ToString();
                        _playerstats.Runs = drow["RUNS"].ToString();
                        _playerstats.Balls = drow["BALLS"].ToString();
                        _playerstats.Average = drow["AVERAGE"].ToString();
                        _playerstats.StrikeRate = drow["STRIKERATE"].ToString();
                        _playerstats.Hundred = drow["CENTURIES"].ToString();
                        _playerstats.Fifty = drow["FIFTIES"].ToString();
                        _playerstats.NotOuts = drow["NOTOUTS"].ToString();
                        _playerstats.FiftyPship = drow["FIFTYPLUSPSHIP"].ToString();
                        _playerstats.HundredPship = drow["HUNDREDPLUSPSHIP"].ToString();
                        _playerstats.BoundaryPer = drow["BOUNDARYPER"].ToString();
                        _playerstats.PlayerName = drow["PLAYERNAME"].ToString();
                        _playerstats.PlayerPhoto = drow["PLAYERPHOTO"].ToString();
                        _playerstats.PlayerTeam = drow["PLAYERTEAM"].ToString();
                        _battinghistoryplayerstats.Add(_playerstats);
                    }
                    // The assembled lists replace the placeholders set at the start, so the JSON
                    // always carries both lists, which are empty when a result set has no rows.
                    _statsDetails.BattingPlayerStats = _battingplayerstats;
                    _statsDetails.BattingPlayerHistoryStats = _battinghistoryplayerstats;
                    // Serialization to a Stream is left to CommonUtils.WriteJson, and that stream
                    // is returned to the service caller as is.
                    return CommonUtils.WriteJson(_statsDetails);
                }
            }
            catch (Exception)
            {
                // The bare throw rethrows the original exception with its stack trace. Callers see
                // database and conversion errors directly.
                throw;
            }
        }

        //Bowling Player Details
        public Stream BOWLINGPLAYERSTATS_DETAILS(BowlingPlayerStatsDetails PlayerStatsDetails)
        {
            // Mirrors the batting method, with bowling columns: current figures from the first
            // result set and history from the second.
            BowlingPlayerStatsDetails _statsDetails = new BowlingPlayerStatsDetails();
            _statsDetails.BowlingPlayerStats = new List<BowlingPlayerStats>();
            List<BowlingPlayerStats> _bowlingplayerstats = new List<BowlingPlayerStats>();
            List<BowlingPlayerStats> _bowlinghistoryplayerstats = new List<BowlingPlayerStats>();
            try
            {
                using (SqlConnection con = new SqlConnection(ConMatchCenter))
                {
                    Status stats = new Status();
                    // It takes the same four parameters as the batting procedure: competition,
                    // season, player and the configured team code.
                    SqlCommand cmd = new SqlCommand("SP_APT_BOWLING_PERFORMANCESTATS_PLAYERDETAILS", con);
                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@COMPETITIONCODE", SqlDbType.NVarChar).Value = PlayerStatsDetails.CompetitionCode;
                    cmd.Parameters.Add("@SEASONCODE", SqlDbType.NVarChar).Value = PlayerStatsDetails.SeasonCode;
                    cmd.Parameters.Add("@PLAYERCODE", SqlDbType.NVarChar).Value = PlayerStatsDetails.PlayerCode;
                    cmd.Parameters.Add("@TEAMCODE", SqlDbType.NVarChar).Value = ConfigurationManager.AppSettings["Teamcode"].ToString();
                    DataSet ds = new DataSet();
                    // Fill loads the procedure's result sets into the DataSet. Tables[0] and
                    // Tables[1] are both read below.
                    da.Fill(ds);

                    // Current bowling figures come from table 0, with each column read as text.
                    foreach (DataRow drow in ds.Tables[0].Rows)
                    {
                        BowlingPlayerStats _playerstats = new BowlingPlayerStats();
                        _playerstats.Matches = drow["MATCHES"].ToString();
                        _playerstats.Innings = drow["INNINGS"].ToString();
                        _playerstats.Overs = drow["OVERS"].ToString();
                        _playerstats.RunsConceded = drow["RUNSCONCEDED"].ToString();
                        _playerstats.Maidens = drow["MAIDENS"].ToString();
                        _playerstats.Wicket = drow["WICKETS"].ToString();
                        _playerstats.Average = drow["AVERAGE"].ToString();
                        _playerstats.Economy = drow["ECONOMY"].ToString();
                        _playerstats.FourWickets = drow["FOURWICKETS"].ToString();
                        _playerstats.TenWickets = drow["TENWICKETS"].ToString();
                        _playerstats.PerformanceFrequency = drow["PERFORMANCEFREQUENCY"].ToString();
                        _playerstats.DotBallPercenteage = drow["DOTBALLPERCENTAGE"].ToString();
                        _playerstats.PlayerName = drow["PLAYERNAME"].ToString();
                        _playerstats.PlayerPhoto = drow["PLAYERPHOTO"].ToString();
                        _playerstats.PlayerTeam = drow["PLAYERTEAM"].ToString();
                        _playerstats.StrikeRate = drow["STRIKERATE"].ToString();
                        // The boundary percentage is read from the column BOUNDPER, not
                        // BOUNDARYPER as in the batting method.
                        _playerstats.BoundaryPer = drow["BOUNDPER"].ToString();
                        _bowlingplayerstats.Add(_playerstats);
                    }

                    // History figures come from table 1, with the same column mapping as the
                    // current figures.
                    foreach (DataRow drow in ds.Tables[1].Rows)
                    {
                        BowlingPlayerStats _playerstats = new BowlingPlayerStats();
                        _playerstats.Matches = drow["MATCHES"].ToString();
                        _playerstats.Innings = drow["INNINGS"].ToString();
                        _playerstats.Overs = drow["OVERS"].ToString();
                        _playerstats.RunsConceded = drow["RUNSCONCEDED"].ToString();
                        _playerstats.Maidens = drow["MAIDENS"].ToString();
                        _playerstats.Wicket = drow["WICKETS"].ToString();
                        _playerstats.Average = drow["AVERAGE"].ToString();
                        _playerstats.Economy = drow["ECONOMY"].ToString();
                        _playerstats.FourWickets = drow["FOURWICKETS"].ToString();
                        _playerstats.TenWickets = drow["TENWICKETS"].ToString();
                        _playerstats.PerformanceFrequency = drow["PERFORMANCEFREQUENCY"].ToString();
                        _playerstats.DotBallPercenteage = drow["DOTBALLPERCENTAGE"].ToString();
                        _playerstats.PlayerName = drow["PLAYERNAME"].ToString();
                        _playerstats.PlayerPhoto = drow["PLAYERPHOTO"].ToString();
                        _playerstats.PlayerTeam = drow["PLAYERTEAM"].ToString();
                        _playerstats.StrikeRate = drow["STRIKERATE"].ToString();
                        _playerstats.BoundaryPer = drow["BOUNDPER"].ToString();
                        _bowlinghistoryplayerstats.Add(_playerstats);
                    }
                    // Both lists are attached before serialization. A result set with no rows
                    // yields an empty list, not a null one.
                    _statsDetails.BowlingPlayerStats = _bowlingplayerstats;
                    _statsDetails.BowlingPlayerHistoryStats = _bowlinghistoryplayerstats;
                    // The bowling response is serialized by the same CommonUtils.WriteJson helper
                    // that the batting method uses.
                    return CommonUtils.WriteJson(_statsDetails);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        //Pitch Map Details
        public Stream FETCH_PITCHMAP(PitchMapInputValues PitchMapRun)
        {
            // Fetches pitch-map segments for one player, both as batter and as bowler, from one
            // stored procedure call.
            PitchMap _statsDetails = new PitchMap();
            _statsDetails.PitchMapValuesBatting = new List<PitchMapValues>();
            _statsDetails.PitchMapValuesBowling = new List<PitchMapValues>();
            List<PitchMapValues> _battingmapvalues = new List<PitchMapValues>();
            List<PitchMapValues> _bowlingmapvalues = new List<PitchMapValues>();
            try
            {
                using (SqlConnection con = new SqlConnection(ConMatchCenter))
                {
                    Status stats = new Status();
                    // A single procedure call returns the batting and bowling map data as separate
                    // result sets.
                    SqlCommand cmd = new SqlCommand("SP_APT_PITCHMAPVALUES", con);
                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    cmd.CommandType = CommandType.StoredProcedure;
                    // The same player code is passed as both @STRIKERCODE and @BOWLERCODE, so one
                    // request covers the player's batting and bowling.
                    cmd.Parameters.Add("@STRIKERCODE", SqlDbType.NVarChar).Value = PitchMapRun.PlayerCode;
                    cmd.Parameters.Add("@COMPETITIONCODE", SqlDbType.NVarChar).Value = PitchMapRun.CompetitionCode;
                    cmd.Parameters.Add("@TEAMCODE", SqlDbType.NVarChar).Value = ConfigurationManager.AppSettings["Teamcode"].ToString();
                    // This is the bowler-side parameter. It receives PitchMapRun.PlayerCode, the
                    // same value passed as @STRIKERCODE above.
                    cmd.Parameters.Add("@BOWLERCODE", SqlDbType.NVarChar).Value = PitchMapRun.PlayerCode;
                    DataSet ds = new DataSet();
                    // After Fill, table 0 holds the batting segments and table 2 holds the bowling
                    // segments.
                    da.Fill(ds);
                    // Batting Pitch map value
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        foreach (DataRow drow in ds.Tables[0].Rows)
                        {
                            // BattingStyle is always read from the first row of table 0, so every
                            // pass through the loop sets the same value.
                            _statsDetails.BattingStyle = ds.Tables[0].Rows[0]["BATTINGSTYLE"].ToString();
                            PitchMapValues _pitchmapvalues = new PitchMapValues();
                            _pitchmapvalues.PMX1 = drow["PMX1"].ToString();
                            _pitchmapvalues.PMX2 = drow["PMX2"].ToString();
                            _pitchmapvalues.PMY1 = drow["PMY1"].ToString();
                            _pitchmapvalues.PMY2 = drow["PMY2"].ToString();
                            _pitchmapvalues.Colour = drow["COLOUR"].ToString();
                            _pitchmapvalues.Runs = drow["RUNS"].ToString();
                            _pitchmapvalues.SECTORREGION = drow["SECTORREGION"].ToString();
                            _battingmapvalues.Add(_pitchmapvalues);
                        }
                    }

                    // Bowling Pitch map values
                    if (ds.Tables[2].Rows.Count > 0)
                    {
                        // Bowling segments are read from table 2. Each row becomes a
                        // PitchMapValues entry with the same fields as the batting entries.
                        foreach (DataRow drow in ds.Tables[2].Rows)
                        {
                            // When table 2 has any rows, BattingStyle is set to "RIGHT". This
                            // replaces the value taken from table 0, so the response then reports
                            // "RIGHT" whatever the batting data held.
                            _statsDetails.BattingStyle = "RIGHT";
                            PitchMapValues _pitchmapvalues = new PitchMapValues();
                            _pitchmapvalues.PMX1 = drow["PMX1"].ToString();
                            _pitchmapvalues.PMX2 = drow["PMX2"].ToString();
                            _pitchmapvalues.PMY1 = drow["PMY1"].ToString();
                            _pitchmapvalues.PMY2 = drow["PMY2"].ToString();
                            _pitchmapvalues.Colour = drow["COLOUR"].ToString();
                            _pitchmapvalues.Runs = drow["RUNS"].ToString();
                            _pitchmapvalues.SECTORREGION = drow["SECTORREGION"].ToString();
                            _bowlingmapvalues.Add(_pitchmapvalues);
                        }
                    }
                    // Both lists are assigned even when their result sets were empty, so the JSON
                    // carries empty arrays rather than nulls.
                    _statsDetails.PitchMapValuesBatting = _battingmapvalues;
                    _statsDetails.PitchMapValuesBowling = _bowlingmapvalues;
                    // The combined PitchMap object, holding the batting style and both segment
                    // lists, is serialized to a Stream by CommonUtils.WriteJson.
                    return CommonUtils.WriteJson(_statsDetails);
                }
            }
            catch (Exception)
            {
                // Exceptions are rethrown unchanged. A failed call or a missing result set
                // propagates to the service caller.
                throw;
            }
        }
    }
}
