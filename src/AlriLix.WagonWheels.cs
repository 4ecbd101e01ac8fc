/*
 * Each public method here opens a SqlConnection on ConMatchCenter and runs one stored procedure,
 * always passing the Teamcode app setting as @TEAMCODE. It fills a DataSet, copies rows from
 * specific result tables by position into data-contract objects, and returns them serialized by
 * CommonUtils.WriteJson as a Stream. The methods share no state except the connection string and
 * that setting, so they can be called in any order. Every catch block rethrows the original
 * exception unchanged, so database, configuration and missing-column errors reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using ALRILIX.DataContract;
using System.Web.UI.WebControls;
using System.Net.Mail;
using System.Configuration;

namespace ALRILIX
{
    public partial class AlriLix : IAlriLix
    {
        /// <summary>
        /// Builds batting and bowling pitch-map segments and a wagon wheel from one call to
        /// SP_APT_PITCHMAPVALUES. The runs filter in PitchMapRun picks which scoring shots the
        /// procedure returns. The result is a two-element JSON array: the SpiderWagonWheel first,
        /// then the PitchMap.
        /// </summary>
        public Stream RUNS_PITCHMAP(PitchMapRuns PitchMapRun)
        {
            // pms collects the selected run values as a comma list. fours and sixes are separate
            // "0"/"1" flags for @FOURS and @SIXES.
            string pms = string.Empty;
            string fours = "0";
            string sixes = "0";

            PitchMap pm = new PitchMap();
            pm.PitchMapValuesBatting = new List<PitchMapValues>();
            pm.PitchMapValuesBowling = new List<PitchMapValues>();

            List<PitchMapValues> lstdr = new List<PitchMapValues>();
            List<PitchMapValues> lstbow = new List<PitchMapValues>();
            try
            {

                if (PitchMapRun.ONES == true) { pms = "1,"; }
                if (PitchMapRun.TWOS == true) { pms = pms + "2,"; }
                if (PitchMapRun.THREES == true) { pms = pms + "3,"; }
                if (PitchMapRun.FOURS == true) { pms = pms + "4,"; fours = "1"; }
                if (PitchMapRun.SIXES == true) { pms = pms + "6"; sixes = "1"; }


                using (SqlConnection objcon = new SqlConnection(ConMatchCenter))
                {
                    Status objStatus = new Status();
                    SqlCommand cmd = new SqlCommand("SP_APT_PITCHMAPVALUES", objcon);
                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    cmd.CommandType = CommandType.StoredProcedure;
                    // TrimEnd removes the trailing comma left by the 1, 2, 3 and 4 branches. The 6
                    // branch adds no comma.
                    cmd.Parameters.Add("@RUNS", SqlDbType.NVarChar).Value = pms.TrimEnd(',').Trim();
                    cmd.Parameters.Add("@FOURS", SqlDbType.NVarChar).Value = fours;
                    cmd.Parameters.Add("@SIXES", SqlDbType.NVarChar).Value = sixes;
                    cmd.Parameters.Add("@STRIKERCODE", SqlDbType.NVarChar).Value = PitchMapRun.PLAYERCODE;
                    cmd.Parameters.Add("@COMPETITIONCODE", SqlDbType.NVarChar).Value = PitchMapRun.COMPETITIONCODE;
                    // AppSettings returns null for a missing key, so an absent Teamcode setting
                    // throws on ToString before the procedure runs.
                    cmd.Parameters.Add("@TEAMCODE", SqlDbType.NVarChar).Value = System.Configuration.ConfigurationManager.AppSettings["Teamcode"].ToString();

                    cmd.Parameters.Add("@BOWLERCODE", SqlDbType.NVarChar).Value = PitchMapRun.PLAYERCODE;

                    DataSet ds = new DataSet();
                    // Fill opens and closes the connection itself. The code below expects at least
                    // three result tables; a missing one throws when indexed.
                    da.Fill(ds);
                    PitchMapValues dr;
                    foreach (DataRow dw in ds.Tables[0].Rows)
                    {
                        // BattingStyle always comes from row 0 of table 0, so every iteration
                        // writes the same value. If table 0 is empty, the loop does not run and
                        // BattingStyle stays unset.
                        pm.BattingStyle = ds.Tables[0].Rows[0]["BATTINGSTYLE"].ToString();
                        dr = new PitchMapValues();
                        dr.PMX1 = dw["PMX1"].ToString();
                        dr.PMX2 = dw["PMX2"].ToString();
                        dr.PMY1 = dw["PMY1"].ToString();
                        dr.PMY2 = dw["PMY2"].ToString();
                        dr.Colour = dw["COLOUR"].ToString();
                        dr.Runs = dw["RUNS"].ToString();
                        lstdr.Add(dr);
                    }

                    SpiderWagonWheel objswwvalues = new SpiderWagonWheel();
                    List<SpiderWagonWheelValues> lstoneloobj = new List<SpiderWagonWheelValues>();
                    SpiderWagonWheelValues swwvalues;
                    foreach (DataRow dw in ds.Tables[1].Rows)
                    {
                        // The wagon wheel's BattingStyle is read from table 0, not table 1. So any
                        // row in table 1 needs table 0 to have at least one row, or this index
                        // throws.
                        objswwvalues.BattingStyle = ds.Tables[0].Rows[0]["BATTINGSTYLE"].ToString();
                        swwvalues = new SpiderWagonWheelValues();
                        swwvalues.WWX1 = dw["WWX1"].ToString();
                        swwvalues.WWX2 = dw["WWX2"].ToString();
                        swwvalues.WWY1 = dw["WWY1"].ToString();
                        swwvalues.WWY2 = dw["WWY2"].ToString();
                        swwvalues.Colour = dw["COLOUR"].ToString();
                        swwvalues.Runs = dw["RUNS"].ToString();
                        swwvalues.SectorregionCode = dw["SECTORREGIONCODE"].ToString();
                        lstoneloobj.Add(swwvalues);

                    }
                    //bowling

                    foreach (DataRow dw in ds.Tables[2].Rows)
                    {
                        // Whenever table 2 has rows, pm.BattingStyle becomes the fixed value
                        // RIGHT, replacing the value taken from table 0.
                        pm.BattingStyle = "RIGHT";
                        dr = new PitchMapValues();
                        dr.PMX1 = dw["PMX1"].ToString();
                        dr.PMX2 = dw["PMX2"].ToString();
                        dr.PMY1 = dw["PMY1"].ToString();
                        dr.PMY2 = dw["PMY2"].ToString();
                        dr.Colour = dw["COLOUR"].ToString();
                        dr.Runs = dw["RUNS"].ToString();
                        lstbow.Add(dr);
                    }


                    // Table 1 segments are stored as BowlingSpiderWagonWheelValues. Table 0 and
                    // table 2 fill the batting and bowling pitch-map lists.
                    objswwvalues.BowlingSpiderWagonWheelValues = lstoneloobj;
                    pm.PitchMapValuesBatting = lstdr;
                    pm.PitchMapValuesBowling = lstbow;
                    // Clients read this array by position: index 0 is the wagon wheel and index 1
                    // is the pitch map. Reordering the Add calls changes the JSON contract.
                    List<object> values = new List<object>();
                    values.Add(objswwvalues);
                    values.Add(pm);
                    return CommonUtils.WriteJson(values);

                }

            }
            catch (Exception ex)
            {

                // A bare throw keeps the original stack trace.
                throw;
            }
        }

        /// <summary>
        /// Runs the same procedure and parameters as GETBATTINGSPIDERWAGONWHEEL but reads only the
        /// second result table. The segments go into BowlingSpiderWagonWheelValues.
        /// </summary>
        public Stream GETBOWLINGSPIDERWAGONWHEEL(string PLAYERCODE, string COMPETITIONCODE)
        {
            try
            {

                using (SqlConnection objcon = new SqlConnection(ConMatchCenter))
                {
                    SpiderWagonWheel objswwvalues = new SpiderWagonWheel();
                    List<SpiderWagonWheelValues> lstoneloobj = new List<SpiderWagonWheelValues>();
                    Status objStatus = new Status();

                    // Parameters are added before CommandType is set. This order does not matter,
                    // because both are only read when Fill executes the command.
                    SqlCommand cmd = new SqlCommand("SP_APT_WAGONWHEELVALUES", objcon);
                    cmd.Parameters.Add("@STRIKERCODE", SqlDbType.NVarChar).Value = PLAYERCODE;
                    cmd.Parameters.Add("@COMPETITIONCODE", SqlDbType.NVarChar).Value = COMPETITIONCODE;
                    cmd.Parameters.Add("@TEAMCODE", SqlDbType.NVarChar).Value = System.Configuration.ConfigurationManager.AppSettings["Teamcode"].ToString();
                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    cmd.CommandType = CommandType.StoredProcedure;
                    DataSet ds = new DataSet();
                    // Table 0 is filled but not read here. Fewer than two result tables makes the
                    // Tables[1] access throw.
                    da.Fill(ds);
                    SpiderWagonWheelValues swwvalues;
                    foreach (DataRow dw in ds.Tables[1].Rows)
                    {
                        // Style is taken from row 0 of the same table being iterated, so it is
                        // only set when that table has rows.
                        objswwvalues.BattingStyle = ds.Tables[1].Rows[0]["BATTINGSTYLE"].ToString();
                        swwvalues = new SpiderWagonWheelValues();
                        swwvalues.WWX1 = dw["WWX1"].ToString();
                        swwvalues.WWX2 = dw["WWX2"].ToString();
                        swwvalues.WWY1 = dw["WWY1"].ToString();
                        swwvalues.WWY2 = dw["WWY2"].ToString();
                        swwvalues.Colour = dw["COLOUR"].ToString();
                        swwvalues.Runs = dw["RUNS"].ToString();
                        swwvalues.SectorregionCode = dw["SECTORREGIONCODE"].ToString();
                        lstoneloobj.Add(swwvalues);
                    }
                    
                    objswwvalues.BowlingSpiderWagonWheelValues = lstoneloobj;
                    // Serializes a single object rather than the list wrapper used by
                    // RUNS_PITCHMAP.
                    return CommonUtils.WriteJson(objswwvalues);
                }
            }
            catch (Exception ex)
            {

                throw;
            }
        }


        /// <summary>
        /// Same call as the bowling variant, but reads table 0 and fills
        /// BattingSpiderWagonWheelValues. The two methods differ only in which table and property
        /// they use.
        /// </summary>
        public Stream GETBATTINGSPIDERWAGONWHEEL(string PLAYERCODE, string CompCode)
        {
            try
            {

                using (SqlConnection objcon = new SqlConnection(ConMatchCenter))
                {
                    SpiderWagonWheel objswwvalues = new SpiderWagonWheel();
                    List<SpiderWagonWheelValues> lstoneloobj = new List<SpiderWagonWheelValues>();
                    Status objStatus = new Status();

                    SqlCommand cmd = new SqlCommand("SP_APT_WAGONWHEELVALUES", objcon);
                    cmd.Parameters.Add("@STRIKERCODE", SqlDbType.NVarChar).Value = PLAYERCODE;
                    cmd.Parameters.Add("@COMPETITIONCODE", SqlDbType.NVarChar).Value = CompCode;
                    cmd.Parameters.Add("@TEAMCODE", SqlDbType.NVarChar).Value = System.Configuration.ConfigurationManager.AppSettings["Teamcode"].ToString();
                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    cmd.CommandType = CommandType.StoredProcedure;
                    DataSet ds = new DataSet();
                    da.Fill(ds);
                    SpiderWagonWheelValues swwvalues;
                    // An empty first table yields an empty segment list and no BattingStyle.
                    foreach (DataRow dw in ds.Tables[0].Rows)
                    {
                        objswwvalues.BattingStyle = ds.Tables[0].Rows[0]["BATTINGSTYLE"].ToString();
                        swwvalues = new SpiderWagonWheelValues();
                        swwvalues.WWX1 = dw["WWX1"].ToString();
                        swwvalues.WWX2 = dw["WWX2"].ToString();
                        swwvalues.WWY1 = dw["WWY1"].ToString();
                        swwvalues.WWY2 = dw["WWY2"].ToString();
                        swwvalues.Colour = dw["COLOUR"].ToString();
                        swwvalues.Runs = dw["RUNS"].ToString();
                        swwvalues.SectorregionCode = dw["SECTORREGIONCODE"].ToString();
                        lstoneloobj.Add(swwvalues);
                    }


                    // Only the batting list is assigned; the bowling list on this object is left
                    // untouched.
                    objswwvalues.BattingSpiderWagonWheelValues = lstoneloobj;
                    return CommonUtils.WriteJson(objswwvalues);
                   
                }
            }


            catch (Exception ex)
            {

                throw;
            }
        }



        /// <summary>
        /// Returns competition batting statistics for the given Filtertag. The procedure may return
        /// a different column set per filter, so each column is copied only if present.
        /// </summary>
        public Stream GETBATTINGSTATS(string CompetitionCode, string Filtertag)
        {
            try
            {
                using (SqlConnection objcon = new SqlConnection(ConMatchCenter))
                {
                    BattingStats objBat = new BattingStats();
                    List<statics> lstStat = new List<statics>();
                    Status objStatus = new Status();

                    SqlCommand cmd = new SqlCommand("SP_APT_FETCHCOMPETITIONBATTINGSTATISTICS", objcon);
                    cmd.Parameters.Add("@COMPETITIONCODE", SqlDbType.NVarChar).Value = CompetitionCode;
                    cmd.Parameters.Add("@FILTERTAG", SqlDbType.NVarChar).Value = Filtertag;
                    cmd.Parameters.Add("@TEAMCODE", SqlDbType.NVarChar).Value = System.Configuration.ConfigurationManager.AppSettings["Teamcode"].ToString();
                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    cmd.CommandType = CommandType.StoredProcedure;
                    DataSet ds = new DataSet();
                    da.Fill(ds);
                    statics stat;
                    // Only table 0 is read. Each row becomes one statics entry, in the order the
                    // procedure returned them.
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        stat = new statics();

                        // DataColumnCollection returns null for an unknown name, so absent columns
                        // leave the property at its default rather than throwing.
                        if (dr.Table.Columns["PLAYERCODE"] != null)
                        {
                            stat.PlayerCode = dr["PLAYERCODE"].ToString();
                        }

                        if (dr.Table.Columns["PLAYER"] != null)
                        {
                            stat.Player = dr["PLAYER"].ToString();
                        }

                        if (dr.Table.Columns["Runs"] != null)
                        {
                            stat.Runs = dr["Runs"].ToString();
                        }

                        if (dr.Table.Columns["PLAYERPHOTO"] != null)
                        {
                            stat.PlayerPhoto = dr["PLAYERPHOTO"].ToString();
                        }

                        lstStat.Add(stat);
                    }

                    // The list is wrapped in BattingStats.lstBattingStats so the JSON keeps one
                    // shape across filters.
                    objBat.lstBattingStats = lstStat;

                    return CommonUtils.WriteJson(objBat);
                }

            }
            catch (Exception ex)
            {

                throw;
            }
        }


        /// <summary>
        /// Returns team bowling statistics using the same BattingStats/statics containers as
        /// batting. Wicket counts and bowler codes go into the Runs and PlayerCode fields.
        /// </summary>
        public Stream GETBOWLINGSTATS(string CompetitionCode, string Filtertag)
        {
            try
            {
                using (SqlConnection objcon = new SqlConnection(ConMatchCenter))
                {
                    BattingStats objBat = new BattingStats();
                    List<statics> lstStat = new List<statics>();
                    Status objStatus = new Status();

                    SqlCommand cmd = new SqlCommand("SP_APT_FETCHTEAMBOWLINGSTATISTICS", objcon);
                    cmd.Parameters.Add("@COMPETITIONCODE", SqlDbType.NVarChar).Value = CompetitionCode;
                    cmd.Parameters.Add("@FILTERTAG", SqlDbType.NVarChar).Value = Filtertag;
                    cmd.Parameters.Add("@TEAMCODE", SqlDbType.NVarChar).Value = System.Configuration.ConfigurationManager.AppSettings["Teamcode"].ToString();
                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    cmd.CommandType = CommandType.StoredProcedure;
                    DataSet ds = new DataSet();
                    da.Fill(ds);
                    // Only for BESTSTRIKERATE, the rows are re-sorted ascending by WIC. This
                    // filter needs a WIC column, or setting Sort throws.
                    if (Filtertag == "BESTSTRIKERATE")
                        ds.Tables[0].DefaultView.Sort = "WIC";
                    // ToTable copies the rows in the view's current order. Without a sort, that is
                    // the order the procedure returned them.
                    DataTable dt = ds.Tables[0].DefaultView.ToTable();
                    statics stat;
                    foreach (DataRow dr in dt.Rows)
                    {
                        stat = new statics();

                        if (dr.Table.Columns["PLAYERCODE"] != null)
                        {
                            stat.PlayerCode = dr["PLAYERCODE"].ToString();
                        }

                        if (dr.Table.Columns["PLAYER"] != null)
                        {
                            stat.Player = dr["PLAYER"].ToString();
                        }

                        if (dr.Table.Columns["Runs"] != null)
                        {
                            stat.Runs = dr["Runs"].ToString();
                        }
                        // Because this runs after the Runs check, WIC overwrites Runs when both
                        // columns exist. Example: Runs 120 and WIC 4 leaves stat.Runs as "4".
                        if (dr.Table.Columns["WIC"] != null)
                        {
                            stat.Runs = dr["WIC"].ToString();
                        }
                        // In the same way, BOWLERCODE overwrites any PLAYERCODE value copied
                        // earlier.
                        if (dr.Table.Columns["BOWLERCODE"] != null)
                        {
                            stat.PlayerCode = dr["BOWLERCODE"].ToString();
                        }

                        if (dr.Table.Columns["PLAYERPHOTO"] != null)
                        {
                            stat.PlayerPhoto = dr["PLAYERPHOTO"].ToString();
                        }

                        lstStat.Add(stat);
                    }

                    // The bowling rows go into the lstBattingStats property, so clients read both
                    // statistics calls from the same field.
                    objBat.lstBattingStats = lstStat;

                    return CommonUtils.WriteJson(objBat);
                }

            }
            catch (Exception ex)
            {

                throw;
            }
        }


        /// <summary>
        /// Loads the lookup data for the configured team in one procedure call: competitions with
        /// seasons, distinct seasons and team players. These come from result tables 0, 1 and 2.
        /// </summary>
        public Stream FETCHCOMPETITIONDETAILS()
        {
            try
            {

                using (SqlConnection objcon = new SqlConnection(ConMatchCenter))
                {
                    LoadCompetition LoadCompVal = new LoadCompetition();

                    Status objStatus = new Status();
                    SqlCommand cmd = new SqlCommand("SP_APT_FETCHCOMPETITIONCODE", objcon);
                    cmd.Parameters.Add("@TEAMCODE", SqlDbType.NVarChar).Value = System.Configuration.ConfigurationManager.AppSettings["Teamcode"].ToString();
                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    cmd.CommandType = CommandType.StoredProcedure;
                    DataSet ds = new DataSet();
                    // Only @TEAMCODE is passed. Fewer than three result tables makes the later
                    // Tables[1] or Tables[2] access throw.
                    da.Fill(ds);

                    // competition season details
                    List<Competition> lstCompSea = new List<Competition>();
                    Competition compsea;
                    // One Competition per row of table 0. A competition that runs in several
                    // seasons appears once per season row.
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        compsea = new Competition();
                        compsea.CompetitionCode = dr["COMPETITIONCODE"].ToString();
                        compsea.CompetitionName = dr["COMPETITIONNAME"].ToString();
                        compsea.CompetitionSeason = dr["SEASON"].ToString();
                        lstCompSea.Add(compsea);
                    }

                    //distinct competition season details
                    List<Season> Seasons = new List<Season>();
                    Season objseason;
                    // Table 1 gives the season list on its own, so clients do not have to
                    // deduplicate the competition rows.
                    foreach (DataRow dr in ds.Tables[1].Rows)
                    {
                        objseason = new Season();
                        objseason.CompetitionSeason = dr["SEASON"].ToString();
                        Seasons.Add(objseason);
                    }


                    //Team player details
                    List<CompTeamdetails> lstTeamPlayer = new List<CompTeamdetails>();
                    CompTeamdetails teamplayer;
                    // Player rows from table 2 map PLAYERNAME and PLAYERPHOTO into PlayerName and
                    // Playerimage.
                    foreach (DataRow dr in ds.Tables[2].Rows)
                    {
                        teamplayer = new CompTeamdetails();
                        teamplayer.PlayerCode = dr["PLAYERCODE"].ToString();
                        teamplayer.PlayerName = dr["PLAYERNAME"].ToString();
                        teamplayer.Playerimage = dr["PLAYERPHOTO"].ToString();
                        lstTeamPlayer.Add(teamplayer);
                    }


                    // All three lists are assigned to one LoadCompetition, so a single JSON
                    // response carries the whole lookup set.
                    LoadCompVal.TeamPlayerdetails = lstTeamPlayer;
                    LoadCompVal.CompetitionDetails = lstCompSea;
                    LoadCompVal.SeasonDetails = Seasons;
                    return CommonUtils.WriteJson(LoadCompVal);
                }
            }
            catch (Exception ex)
            {

                throw;
            }
        }
    }
}
