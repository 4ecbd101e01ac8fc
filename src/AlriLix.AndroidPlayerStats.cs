/*
 * Mobile-client handlers for individual player statistics that run SQL Server stored procedures,
 * read their result sets into a DataSet by position, map rows onto data-contract objects and
 * return them serialised through CommonUtils.WriteJson. Bowling and batting stats share the same
 * inputs: a competition code and player code from the request, plus a team code taken from the
 * "Teamcode" app setting. Each method opens its own connection in a using block, so no state
 * passes between calls. Because tables are read by index, the order of SELECTs inside each
 * procedure is part of the contract. Login uses a separate connection string and checks a status
 * row before reading the user row.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Data;
using System.Data.SqlClient;
using System.Configuration;
using System.Web.Configuration;
using System.Data.OleDb;
using ALRILIX.DataContract;
using ALRILIX.AndroidDataContract;
using Teamdetails = ALRILIX.DataContract.Teamdetails;
 
namespace ALRILIX
{
    public partial class AlriLix : IAlriLix
    { 
        /// <summary>
        /// Runs SP_APT_INDIVIDUALBOWLINGSTATS and reads result sets 0, 2, 3, 4, 5 and 6 by index;
        /// table 1 is never read. Each set fills one property of a single IndividualStats, which is
        /// then serialised. A procedure that returns fewer tables makes Tables[n] throw
        /// IndexOutOfRangeException.
        /// </summary>
        public Stream FETCHWICKETSTAKEN(IndividualStats PlayerStats)
        {
            try
            {
                // Response object: only the properties assigned below are filled, and every other
                // member keeps its default value in the JSON.
                IndividualStats TeamWiseLock = new IndividualStats();
                using (SqlConnection Con = new SqlConnection(ConMatchCenter))
                { 
                    WicketTaken wr = new WicketTaken();
                    List<WicketTaken> wrl = new List<WicketTaken>();
                    SqlCommand Cmd = new SqlCommand("SP_APT_INDIVIDUALBOWLINGSTATS", Con);
                    Cmd.Parameters.Add("@COMPETITIONCODE", SqlDbType.NVarChar).Value = PlayerStats.CompetitionCode;
                    Cmd.Parameters.Add("@PLAYERCODE", SqlDbType.NVarChar).Value = PlayerStats.PlayerCode;
                    // The team code comes from configuration rather than from the request; if the
                    // key is absent the indexer returns null and ToString throws
                    // NullReferenceException.
                    Cmd.Parameters.Add("@TEAMCODE", SqlDbType.NVarChar).Value = ConfigurationManager.AppSettings["Teamcode"].ToString();
                    SqlDataAdapter Da = new SqlDataAdapter(Cmd);
                    // The adapter holds a reference to this same command, so setting CommandType
                    // after building the adapter still takes effect, provided it happens before
                    // Fill.
                    Cmd.CommandType = CommandType.StoredProcedure;
                    DataSet Ds = new DataSet();
                    // Fill opens the closed connection itself and closes it again afterwards. Each
                    // result set from the procedure becomes Tables[0], Tables[1] and so on, in
                    // order.
                    Da.Fill(Ds);

                    List<Teamdetails> Td = new List<Teamdetails>();
                    // Table 0: one roster entry per row, holding code, name and photo value.
                    foreach (DataRow Dr in Ds.Tables[0].Rows)
                    {
                        Teamdetails Apt = new Teamdetails();
                        Apt.PlayerCode = Dr["PLAYERCODE"].ToString();
                        Apt.PlayerName = Dr["PLAYERNAME"].ToString();
                        Apt.Playerimage = Dr["PLAYERPHOTO"].ToString();
                        Td.Add(Apt);
                    }

                    TeamWiseLock.TeamPlayerdetails = Td;

                    List<WicketValues> Wk1 = new List<WicketValues>();
                    // Table 2: one dismissal-type entry per row. Convert.ToInt32 throws
                    // InvalidCastException if WICKETSTAKEN is DBNull.
                    foreach (DataRow Dr2 in Ds.Tables[2].Rows)
                    {

                        WicketValues Wk = new WicketValues();
                        Wk.WicType = Dr2["WICKETTYPE"].ToString();
                        Wk.WicName = Dr2["WICKETSNAME"].ToString();
                        Wk.WicCount = Convert.ToInt32(Dr2["WICKETSTAKEN"]);
                        Wk1.Add(Wk);
                    }

                    // All wicket rows are wrapped in one series with a fixed key, so Wicdetails
                    // holds exactly one element even when table 2 is empty.
                    wr.key = "Cumulative Return";
                    wr.values = Wk1;
                    wrl.Add(wr);
                    TeamWiseLock.Wicdetails = wrl;

                    List<BowlingRunComposition> brcl = new List<BowlingRunComposition>();
                    BowlingRunComposition brc = new BowlingRunComposition();
                    // Table 3: each row expands into six entries in fixed order 1's, 2's, 3's,
                    // 4's, 6's, Extra. One row gives six entries; two rows would give twelve, with
                    // the keys repeated.
                    foreach (DataRow dr in Ds.Tables[3].Rows)
                    {
                        brc = new BowlingRunComposition();
                        brc.key = "1's";
                        brc.runs = Convert.ToInt32(dr["ONES"]);
                        brcl.Add(brc);

                        brc = new BowlingRunComposition();
                        brc.key = "2's";
                        brc.runs = Convert.ToInt32(dr["TWOS"]);
                        brcl.Add(brc);

                        brc = new BowlingRunComposition();
                        brc.key = "3's";
                        brc.runs = Convert.ToInt32(dr["THREES"]);
                        brcl.Add(brc);

                        brc = new BowlingRunComposition();
                        brc.key = "4's";
                        brc.runs = Convert.ToInt32(dr["FOURS"]);
                        brcl.Add(brc);

                        brc = new BowlingRunComposition();
                        brc.key = "6's";
                        brc.runs = Convert.ToInt32(dr["SIXES"]);
                        brcl.Add(brc);

                        brc = new BowlingRunComposition();
                        brc.key = "Extra";
                        brc.runs = Convert.ToInt32(dr["EXTRAS"]);
                        brcl.Add(brc);
                    }

                    TeamWiseLock.RunCompostion = brcl;

                    List<BowlingComportLevel> iblcl = new List<BowlingComportLevel>();
                    BowlingComportLevel iba = new BowlingComportLevel();

                    List<ComportLevelColor> clc = new List<ComportLevelColor>();
                    ComportLevelColor cc = new ComportLevelColor();
                    // Table 4: one entry per row giving runs conceded against each batting style.
                    // They are gathered into a single series below.
                    foreach (DataRow dr in Ds.Tables[4].Rows)
                    {
                        iba = new BowlingComportLevel();
                        iba.BattingStyle = dr["BATTINGSTYLE"].ToString();
                        iba.BattingStyleName = dr["BATTINGSTYLENAME"].ToString();
                        iba.Runs = Convert.ToInt32(dr["RUNS"]);

                        iblcl.Add(iba);

                    }

                    // One series with a fixed key and colour string wraps every row, so
                    // ComfortLevel has one element whose values list may be empty.
                    cc.key = "#666";
                    cc.color = "#6EF15C";
                    cc.values = iblcl;
                    clc.Add(cc);
                    TeamWiseLock.ComfortLevel = clc;




                    List<firstinns> inns = new List<firstinns>();

                    int i = 0;
                    // Max over the boxed RUNS values compares them with the default object
                    // comparer. On an empty table Max returns null, and Convert.ToInt32(null)
                    // gives 0. For example, rows with RUNS 210 and 145 give InningsWise 210.
                    object maximumrun1 = (from System.Data.DataRow x in Ds.Tables[5].Rows
                                          select x["RUNS"]).Max<object>();
                    TeamWiseLock.InningsWise = Convert.ToInt32(maximumrun1);
                    // The counter makes only the first row of table 5 become the first-innings
                    // entry, whatever its INNINGSNO holds. The list ends with zero or one element.
                    foreach (DataRow fi1 in Ds.Tables[5].Rows)
                    {

                        firstinns fi2 = new firstinns();
                        i++;
                        if (i == 1)
                        {
                            fi2.InningsNo = Convert.ToInt32(fi1["INNINGSNO"]);
                            fi2.Matches = Convert.ToInt32(fi1["MATCHES"]);
                            fi2.Overs = Convert.ToInt32(fi1["OVERS"]);
                            fi2.Runs = Convert.ToInt32(fi1["RUNS"]);
                            fi2.Wickets = Convert.ToInt32(fi1["WICKETS"]);
                            fi2.FourWic = Convert.ToInt32(fi1["FOURWICKETS"]);
                            fi2.Econ = Convert.ToDecimal(fi1["ECONOMY"]);
                            fi2.Avg = Convert.ToDecimal(fi1["AVERAGE"]);
                            inns.Add(fi2);
                        }
                    }

                    TeamWiseLock.FirstInningsWiseStats = inns;

                    List<Secinns> inns2 = new List<Secinns>();
                    Secinns fi4 = new Secinns();

                    int i2 = 0;

                    // A second pass over table 5 keeps only its second row. With a single row,
                    // SecInningsWiseStats stays an empty list.
                    foreach (DataRow fi3 in Ds.Tables[5].Rows)
                    {
                        i2 = i2 + 1;
                        if (i2 == 2)
                        {
                            fi4.InningsNo = Convert.ToInt32(fi3["INNINGSNO"]);
                            fi4.Matches = Convert.ToInt32(fi3["MATCHES"]);
                            fi4.Overs = Convert.ToInt32(fi3["OVERS"]);
                            fi4.Runs = Convert.ToInt32(fi3["RUNS"]);
                            fi4.Wickets = Convert.ToInt32(fi3["WICKETS"]);
                            fi4.FourWic = Convert.ToInt32(fi3["FOURWICKETS"]);
                            fi4.Econ = Convert.ToDecimal(fi3["ECONOMY"]);
                            fi4.Avg = Convert.ToDecimal(fi3["AVERAGE"]);
                            inns2.Add(fi4);
                        }
                    }

                    TeamWiseLock.SecInningsWiseStats = inns2;

                    List<Wininns> jat = new List<Wininns>();
                    Wininns iae = new Wininns();
                    int i3 = 0;
                    // Same ceiling as above, taken over table 6; ResultWise is 0 when that table
                    // is empty.
                    object maximumrun3 = (from System.Data.DataRow x in Ds.Tables[6].Rows
                                          select x["RUNS"]).Max<object>();
                    TeamWiseLock.ResultWise = Convert.ToInt32(maximumrun3);
                    // The first row of table 6 becomes the Wininns entry. This table uses the
                    // column INNINGS rather than INNINGSNO and adds TENWICKETS.
                    foreach (DataRow fi5 in Ds.Tables[6].Rows)
                    {

                        i3 = i3 + 1;
                        if (i3 == 1)
                        {
                            iae.InningsNo = Convert.ToInt32(fi5["INNINGS"]);
                            iae.Matches = Convert.ToInt32(fi5["MATCHES"]);
                            iae.Overs = Convert.ToInt32(fi5["OVERS"]);
                            iae.Runs = Convert.ToInt32(fi5["RUNS"]);
                            iae.Wickets = Convert.ToInt32(fi5["WICKETS"]);
                            iae.FourWic = Convert.ToInt32(fi5["FOURWICKETS"]);
                            iae.Econ = Convert.ToDecimal(fi5["ECONOMY"]);
                            iae.TenWic = Convert.ToInt32(fi5["TENWICKETS"]);
                            iae.Avg = Convert.ToDecimal(fi5["AVERAGE"]);
                            jat.Add(iae);
                        }
                    }

                    TeamWiseLock.WininnsStats = jat;

                    List<Lostinns> inns3 = new List<Lostinns>();
                    Lostinns fi7 = new Lostinns();

                    int i1 = 0;

                    // The second row of table 6 becomes the Lostinns entry. Rows beyond the second
                    // are ignored, and with fewer than two rows the list is empty.
                    foreach (DataRow fi6 in Ds.Tables[6].Rows)
                    {
                        i1 = i1 + 1;
                        if (i1 == 2)
                        {
                            fi7.InningsNo = Convert.ToInt32(fi6["INNINGS"]);
                            fi7.Matches = Convert.ToInt32(fi6["MATCHES"]);
                            fi7.Overs = Convert.ToInt32(fi6["OVERS"]);
                            fi7.Runs = Convert.ToInt32(fi6["RUNS"]);
                            fi7.Wickets = Convert.ToInt32(fi6["WICKETS"]);
                            fi7.FourWic = Convert.ToInt32(fi6["FOURWICKETS"]);
                            fi7.Econ = Convert.ToDecimal(fi6["ECONOMY"]);
                            fi7.TenWic = Convert.ToInt32(fi6["TENWICKETS"]);
                            fi7.Avg = Convert.ToDecimal(fi6["AVERAGE"]);
                            inns3.Add(fi7);
                        }
                    }

                    TeamWiseLock.LostinnsStats = inns3;
                    

                    // Serialisation runs inside the using block, and the connection is disposed
                    // once the stream has been produced.
                    return CommonUtils.WriteJson(TeamWiseLock);
                }
            }
            catch (Exception)
            {
                // A bare throw passes the exception on with its original stack trace intact.
                throw;
            }
        }

        /// <summary>
        /// Batting counterpart: runs SP_APT_INDIVIDUALBATTINGSTATS and maps tables 0 to 5 onto a
        /// fresh IndividualPlayerStatsDetails, which is what gets serialised. The incoming object
        /// only supplies the codes.
        /// </summary>
        public Stream INDIVIDUALPLAYERSTATS(IndividualPlayerStatsDetails PlayerStats)
        {
            IndividualPlayerStatsDetails upd = new IndividualPlayerStatsDetails();

            PlayerStats.PlayerStatsInfoValues = new List<PlayerStatsInfo>();
            List<PlayerStatsInfo> pisi = new List<PlayerStatsInfo>();
            List<PlayerStatsBattingOrder> pbi = new List<PlayerStatsBattingOrder>();
            List<PlayerStatsRunsComposition> pck = new List<PlayerStatsRunsComposition>();
            List<PlayerStatsBattingComfortLevel> pba = new List<PlayerStatsBattingComfortLevel>();
            List<PlayerStatsInningsResultWise> psir = new List<PlayerStatsInningsResultWise>();
            List<PlayerStatsInningsResultWise> psirfi = new List<PlayerStatsInningsResultWise>();
            List<PlayerStatsInningsResultWise> psirsr = new List<PlayerStatsInningsResultWise>();
            List<PlayerStatsInningsResultWise> psirres = new List<PlayerStatsInningsResultWise>();

            try
            {
                // The adapter opens and closes this connection during Fill; no explicit Open is
                // needed.
                using (SqlConnection Conn = new SqlConnection(ConMatchCenter))
                {
                    Status psts = new Status();
                    SqlCommand Cmd = new SqlCommand("SP_APT_INDIVIDUALBATTINGSTATS", Conn);
                    SqlDataAdapter Da = new SqlDataAdapter(Cmd);
                    Cmd.CommandType = CommandType.StoredProcedure;
                    Cmd.Parameters.Add("@COMPETITIONCODE", SqlDbType.NVarChar).Value = PlayerStats.CompetitionCode;
                    Cmd.Parameters.Add("@PLAYERCODE", SqlDbType.NVarChar).Value = PlayerStats.PlayerCode;
                    Cmd.Parameters.Add("@TEAMCODE", SqlDbType.NVarChar).Value = ConfigurationManager.AppSettings["Teamcode"].ToString();
                    DataSet dt = new DataSet();
                    Da.Fill(dt);

                    // Table 0: player profile rows.
                    foreach (DataRow Dr in dt.Tables[0].Rows)
                    {
                        PlayerStatsInfo pesi = new PlayerStatsInfo();
                        pesi.PlayerCode = Dr["PLAYERCODE"].ToString();
                        pesi.PlayerName = Dr["PLAYERNAME"].ToString();
                        // TrimStart and TrimEnd remove every run of commas at each end but keep
                        // inner ones, so ",,A,B," becomes "A,B".
                        pesi.PlayerDoB = Dr["PLAYERDOB"].ToString().TrimStart(',').TrimEnd(',');
                        pesi.PlayerRole = Dr["PLAYERROLE"].ToString();
                        pesi.BattingStyle = Dr["BATTINGSTYLE"].ToString();
                        pesi.BowlingStyle = Dr["BOWLINGSTYLE"].ToString();
                        pesi.PlayerPhoto = Dr["PLAYERPHOTO"].ToString();

                        pesi.PlayerTeam = Dr["PLAYERTEAM"].ToString();
                        pisi.Add(pesi);
                    }
                    
                    // Batting-order rows go into the values list of a single BattingOrderValues
                    // wrapper, and that wrapper is what the response carries.
                    BattingOrderValues boval = new BattingOrderValues();
                    boval.values = new List<PlayerStatsBattingOrder>();
                    foreach (DataRow Dr in dt.Tables[1].Rows)
                    {
                        PlayerStatsBattingOrder pebi = new PlayerStatsBattingOrder();
                        pebi.BattingPosition = Dr["BATTINGPOSITIONNO"].ToString();
                        // int.Parse of the string form throws FormatException for DBNull (empty
                        // string) or for a decimal text such as "12.0".
                        pebi.Runs = int.Parse(Dr["RUNS"].ToString());
                        pbi.Add(pebi);
                        boval.values.Add(pebi);
                    }
                    
                    // Table 2: each row expands into five string-valued entries in order 1s, 2s,
                    // 3s, 4s, 6s. Unlike the bowling version there is no extras entry.
                    foreach (DataRow Dr in dt.Tables[2].Rows)
                    {
                        PlayerStatsRunsComposition pebi = new PlayerStatsRunsComposition();
                        pebi.Keys = "1s";
                        pebi.Values = Dr["ONES"].ToString();
                        pck.Add(pebi);

                        pebi = new PlayerStatsRunsComposition();
                        pebi.Keys = "2s";
                        pebi.Values = Dr["TWOS"].ToString();
                        pck.Add(pebi);

                        pebi = new PlayerStatsRunsComposition();
                        pebi.Keys = "3s";
                        pebi.Values = Dr["THREES"].ToString();
                        pck.Add(pebi);

                        pebi = new PlayerStatsRunsComposition();
                        pebi.Keys = "4s";
                        pebi.Values = Dr["FOURS"].ToString();
                        pck.Add(pebi);

                        pebi = new PlayerStatsRunsComposition();
                        pebi.Keys = "6s";
                        pebi.Values = Dr["SIXES"].ToString();
                        pck.Add(pebi);
                    }

                    // Table 3: runs scored against each bowler specialization, collected in one
                    // BattingComfortLevel wrapper.
                    BattingComfortLevel bcat = new BattingComfortLevel();
                    bcat.values = new List<PlayerStatsBattingComfortLevel>();
                    foreach (DataRow Dr in dt.Tables[3].Rows)
                    {
                        PlayerStatsBattingComfortLevel pebi = new PlayerStatsBattingComfortLevel();
                        pebi.BowlerSpecialization = Dr["BOWLERSPECIALIZATION"].ToString();
                        pebi.Runs = int.Parse(Dr["RUNS"].ToString());
                        pba.Add(pebi);
                        bcat.values.Add(pebi);
                    }

                    // The default of 0 stands when table 4 is empty. The guard is needed because
                    // Max on an empty sequence returns null, and .ToString() on that would throw.
                    upd.BattingInningsWise = 0;
                    if (dt.Tables[4].Rows.Count > 0)
                    {
                        // Each maximum is found on boxed values and then parsed from text, so a
                        // column holding non-integer text makes int.Parse fail.
                        int innsMaximumrun = int.Parse((from System.Data.DataRow x in dt.Tables[4].Rows
                                                       select x["RUNS"]).Max<object>().ToString());
                        int innsMaximumballs = int.Parse((from System.Data.DataRow x in dt.Tables[4].Rows
                                                         select x["BALLS"]).Max<object>().ToString());
                        int innsMaximummatches = int.Parse((from System.Data.DataRow x in dt.Tables[4].Rows
                                                           select x["MATCHCOUNT"]).Max<object>().ToString());
                        // The result is the largest of the three column maxima. For example, max
                        // runs 412, max balls 350 and max matches 14 give 412.
                        upd.BattingInningsWise = Math.Max(Math.Max(innsMaximumrun, innsMaximumballs), innsMaximummatches);
                    }


                    // Rows are split by their INNINGSNO text rather than by position: "1" goes to
                    // the first-innings list and "2" to the second. Any other value is skipped,
                    // and several rows with the same number are all kept.
                    foreach (DataRow Dr in dt.Tables[4].Rows)
                    {
                        if (Dr["INNINGSNO"].ToString() == "1")
                        {
                            PlayerStatsInningsResultWise iwsl = new PlayerStatsInningsResultWise();
                            iwsl.Matches = Dr["MATCHCOUNT"].ToString();
                            iwsl.Innings = Dr["INNINGSCOUNT"].ToString();
                            iwsl.Balls = Dr["BALLS"].ToString();
                            iwsl.Runs = Dr["RUNS"].ToString();
                            iwsl.NotOut = Dr["NOTOUT"].ToString();
                            iwsl.Fifties = Dr["FIFTIES"].ToString();
                            // DataRow lookup by column name falls back to a case-insensitive
                            // match, so these mixed-case names still resolve to their columns.
                            iwsl.Centuries = Dr["CENTURIes"].ToString();
                            iwsl.StrikeRate = Dr["STRIKERate"].ToString();
                            iwsl.Average = Dr["AVERAGE"].ToString();
                            psir.Add(iwsl);
                        }
                        else if (Dr["INNINGSNO"].ToString() == "2")
                        {
                            PlayerStatsInningsResultWise iwsl = new PlayerStatsInningsResultWise();
                            iwsl.Matches = Dr["MATCHCOUNT"].ToString();
                            iwsl.Innings = Dr["INNINGSCOUNT"].ToString();
                            iwsl.Balls = Dr["BALLS"].ToString();
                            iwsl.Runs = Dr["RUNS"].ToString();
                            iwsl.NotOut = Dr["NOTOUT"].ToString();
                            iwsl.Fifties = Dr["FIFTIES"].ToString();
                            iwsl.Centuries = Dr["CENTURIes"].ToString();
                            iwsl.StrikeRate = Dr["STRIKERate"].ToString();
                            iwsl.Average = Dr["AVERAGE"].ToString();
                            psirfi.Add(iwsl);
                        }
                    }

                    // Same combined ceiling as above, computed over table 5; it stays 0 when that
                    // table has no rows.
                    upd.BattingResultWise = 0;
                    if (dt.Tables[5].Rows.Count > 0)
                    {
                        int resultMaximumrun = int.Parse((from System.Data.DataRow x in dt.Tables[5].Rows
                                                         select x["RUNS"]).Max<object>().ToString());
                        int resultMaximumballs = int.Parse((from System.Data.DataRow x in dt.Tables[5].Rows
                                                           select x["BALLS"]).Max<object>().ToString());
                        int resultMaxmatches = int.Parse((from System.Data.DataRow x in dt.Tables[5].Rows
                                                         select x["MATCHCOUNT"]).Max<object>().ToString());
                        upd.BattingResultWise = Math.Max(Math.Max(resultMaximumrun, resultMaximumballs), resultMaxmatches);
                    }
                    // Result-wise rows are split by INNINGSNO in the same way and also carry
                    // MATCHRESULT. For example, a row with INNINGSNO "2" lands in the second
                    // result-wise list.
                    foreach (DataRow Dr in dt.Tables[5].Rows)
                    {
                        if (Dr["INNINGSNO"].ToString() == "1")
                        {
                            PlayerStatsInningsResultWise irwsl = new PlayerStatsInningsResultWise();
                            irwsl.Matches = Dr["MATCHCOUNT"].ToString();
                            irwsl.Innings = Dr["INNINGSCOUNT"].ToString();
                            irwsl.Balls = Dr["BALLS"].ToString();
                            irwsl.Runs = Dr["RUNS"].ToString();
                            irwsl.NotOut = Dr["NOTOUT"].ToString();
                            irwsl.Fifties = Dr["FIFTIES"].ToString();
                            irwsl.Centuries = Dr["CENTURIes"].ToString();
                            irwsl.StrikeRate = Dr["STRIKERate"].ToString();
                            irwsl.Average = Dr["AVERAGE"].ToString();
                            irwsl.MatchResult = Dr["MATCHRESULT"].ToString();
                            psirsr.Add(irwsl);
                        }
                        else if (Dr["INNINGSNO"].ToString() == "2")
                        {
                            PlayerStatsInningsResultWise irwsl = new PlayerStatsInningsResultWise();
                            irwsl.Matches = Dr["MATCHCOUNT"].ToString();
                            irwsl.Innings = Dr["INNINGSCOUNT"].ToString();
                            irwsl.Balls = Dr["BALLS"].ToString();
                            irwsl.Runs = Dr["RUNS"].ToString();
                            irwsl.NotOut = Dr["NOTOUT"].ToString();
                            irwsl.Fifties = Dr["FIFTIES"].ToString();
                            irwsl.Centuries = Dr["CENTURIes"].ToString();
                            irwsl.StrikeRate = Dr["STRIKERate"].ToString();
                            irwsl.Average = Dr["AVERAGE"].ToString();
                            irwsl.MatchResult = Dr["MATCHRESULT"].ToString();
                            psirres.Add(irwsl);
                        }
                    }

                    // The assembled lists are attached to the response here. Serialisation follows
                    // after the using block has disposed the connection.
                    upd.PlayerStatsInfoValues = pisi;
                    upd.BattingOrder = boval;
                    upd.PlayerStatsRunsCompositionValues = pck;
                    upd.PlayerStatsComfortLevelValues = bcat;

                    upd.BattingIndividualStatsFirstInningsWiseValuesList = psir;
                    upd.BattingIndividualStatsSecondInningsWiseValuesList = psirfi;

                    upd.BattingIndividualStatsFirstResultWiseValuesList = psirsr;
                    upd.BattingIndividualStatsSecondResultWiseValuesList = psirres;

                }
                return CommonUtils.WriteJson(upd);
            }
            catch (Exception)
            {
                throw;
            }
        }
 
        /// <summary>
        /// Runs SP_APT_INDIVIDUALPLAYERLIST, which also takes a season code, and returns only the
        /// roster from table 0. There is no try/catch, so database or configuration exceptions
        /// reach the caller unchanged.
        /// </summary>
        public Stream FETCHPLAYERLIST(IndividualStats IndividualStats)
        {
            IndividualStats TeamWiseLock = new IndividualStats();
            using (SqlConnection Con = new SqlConnection(ConMatchCenter))
            {
                WicketTaken wr = new WicketTaken();
                List<WicketTaken> wrl = new List<WicketTaken>();
                SqlCommand Cmd = new SqlCommand("SP_APT_INDIVIDUALPLAYERLIST", Con);
                Cmd.Parameters.Add("@COMPETITIONCODE", SqlDbType.NVarChar).Value = IndividualStats.CompetitionCode;
                Cmd.Parameters.Add("@PLAYERCODE", SqlDbType.NVarChar).Value = IndividualStats.PlayerCode;
                Cmd.Parameters.Add("@TEAMCODE", SqlDbType.NVarChar).Value = ConfigurationManager.AppSettings["Teamcode"].ToString();
                Cmd.Parameters.Add("@SEASON", SqlDbType.NVarChar).Value = IndividualStats.SeasonCode;
                SqlDataAdapter Da = new SqlDataAdapter(Cmd);
                Cmd.CommandType = CommandType.StoredProcedure;
                DataSet Ds = new DataSet();
                Da.Fill(Ds);

                List<Teamdetails> Td = new List<Teamdetails>();
                // The mapping is the same as the roster step in the bowling method: code, name and
                // photo per row.
                foreach (DataRow Dr in Ds.Tables[0].Rows)
                {
                    Teamdetails Apt = new Teamdetails();
                    Apt.PlayerCode = Dr["PLAYERCODE"].ToString();
                    Apt.PlayerName = Dr["PLAYERNAME"].ToString();
                    Apt.Playerimage = Dr["PLAYERPHOTO"].ToString();
                    Td.Add(Apt);
                }

                TeamWiseLock.TeamPlayerdetails = Td;           
            }
            // The response is serialised after the connection has been disposed; only
            // TeamPlayerdetails is set.
            return CommonUtils.WriteJson(TeamWiseLock);
        }



        /// <summary>
        /// Sends the credentials to SELNORIX_AND_LOGIN_AUTHENTICATION over Connectionstring, a
        /// different connection from the stats methods. Table 0 carries a status row, and table 1
        /// carries the user details when that status reports success.
        /// </summary>
        public Stream LOGIN_AUTHENTICATION(string USERID, string PASSWORD)
        {
            try
            {
                using (SqlConnection Con = new SqlConnection(Connectionstring))
                {
 
                    {
                        SqlCommand Cmd = new SqlCommand("SELNORIX_AND_LOGIN_AUTHENTICATION", Con);
                        SqlDataAdapter Da = new SqlDataAdapter(Cmd);
                        Cmd.CommandType = CommandType.StoredProcedure;
                        Cmd.Parameters.Add("@USERID", SqlDbType.NVarChar).Value = USERID;
                        Cmd.Parameters.Add("@PASSWORD", SqlDbType.NVarChar).Value = PASSWORD;
                        // The connection is opened explicitly, so Fill leaves it open; disposal at
                        // the end of the using block closes it.
                        Con.Open();
                        DataSet Ds = new DataSet();
                        Da.Fill(Ds);
                        LoginAuthentication Ms = new LoginAuthentication();
                        // Success is an exact, case-sensitive match on "PSUCCESS" in the first
                        // row. If table 0 has no rows, Rows[0] throws IndexOutOfRangeException.
                        if (Ds.Tables[0].Rows[0]["ERRORSTATUS"].ToString() == "PSUCCESS")
                        {
                            // The loop runs once per row of table 1 but always reads Rows[0], so
                            // the fields end up holding the first row's values. If table 1 is
                            // empty, Status is never set to true.
                            foreach (DataRow Dr in Ds.Tables[1].Rows)
                            {
                                Ms.ClientCode = Ds.Tables[1].Rows[0]["CLIENTCODE"].ToString();
                                // The photo path is built by prefixing a fixed base URL to the
                                // stored PHOTO value.
                                Ms.PhotoPath = "http://192.168.1.200:8127/" + Ds.Tables[1].Rows[0]["PHOTO"].ToString();
                                Ms.Username = Ds.Tables[1].Rows[0]["USERNAME"].ToString();
                                Ms.UserCode = Ds.Tables[1].Rows[0]["USERCODE"].ToString();
                                Ms.RoleCode = Ds.Tables[1].Rows[0]["ROLECODE"].ToString();
                                Ms.UserReferenceCode = Ds.Tables[1].Rows[0]["USERREFERENCECODE"].ToString();
                                Ms.Status = true;
                            }

                        }
                        else
                        {
                            // Any status other than "PSUCCESS" returns an object with Status false
                            // and the user fields left unset.
                            Ms.Status = false;
                        }
                        return CommonUtils.WriteJson(Ms);
                    }
                }
            }
            catch (Exception s)
            {
                // Rethrows the caught exception to the caller. Unlike the bare throw used
                // elsewhere, throw s restarts the recorded stack trace at this point.
                throw s;
            }
        }
 
    }
 
}
