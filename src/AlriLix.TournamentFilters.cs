/*
 * Reads match statistics filter data from SQL Server stored procedures and returns it as JSON
 * streams built by CommonUtils.WriteJson. GETTOURNAMENTFILTERS sends one competition code to
 * PP_GETTOURNAMENTFILTERS and maps nine result sets, by position, into typed lists on a
 * FetchTournamentFilter. GETTOURNAMENTFILTEREDDETAILS sends the caller's chosen filter values to
 * PP_GETTOURNAMENTFILTEREDDETAILS and returns the first result set in a generic form: the column
 * names plus one name-to-value dictionary per row. Both methods open a connection from
 * ConMatchCenterAll, fill a DataSet and rethrow any exception unchanged.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using ALRILIX.DataContract;
using System.IO;
using System.Web.Script.Serialization;

namespace ALRILIX
{
    public partial class AlriLix : IAlriLix
    {
        /// <summary>
        /// Builds the filter choices for one competition from statsComp.competitionCode. Each
        /// result set of the procedure fills its own list, so the order of result sets returned by
        /// the procedure must match the table indexes used below.
        /// </summary>
        public Stream GETTOURNAMENTFILTERS(statsPlayerComp statsComp)
        {
            // Every list is created before the query runs, so a result set with no rows still
            // leaves an empty list in the response rather than a missing one.
            FetchTournamentFilter fetchTournamentFilter = new FetchTournamentFilter();
            fetchTournamentFilter.TournamentFilter = new List<ALRILIX.DataContract.TournamentFilter>();
            fetchTournamentFilter.TournamentDatewiseFilter = new List<ALRILIX.DataContract.TournamentFilter>();
            fetchTournamentFilter.OverSlab = new List<ALRILIX.DataContract.OverSlab>();
            fetchTournamentFilter.Innings = new List<ALRILIX.DataContract.Innings>();
            fetchTournamentFilter.BatStyle = new List<ALRILIX.DataContract.BatStyle>();
            fetchTournamentFilter.BowlStyle = new List<ALRILIX.DataContract.BowlStyle>();
            fetchTournamentFilter.battingOrder = new List<ALRILIX.DataContract.BattingOrder>();
            fetchTournamentFilter.lstBattingPosition = new List<string>();
            fetchTournamentFilter.lstcountryDetails = new List<ALRILIX.DataContract.country>();
            List<FetchTournaments> lstTournament = new List<FetchTournaments>();
            try
            {
                using (SqlConnection con = new SqlConnection(ConMatchCenterAll))
                {
                    SqlCommand cmd = new SqlCommand("PP_GETTOURNAMENTFILTERS", con);
                    cmd.Parameters.Add("@COMPETITIONCODE", SqlDbType.NVarChar).Value = statsComp.competitionCode;
                    // Create Data Adapter
                    SqlDataAdapter SQLDA = new SqlDataAdapter(cmd);
                    // CommandTimeout is counted in seconds. SelectCommand is the same object as
                    // cmd, so this sets the timeout on the procedure call itself.
                    SQLDA.SelectCommand.CommandTimeout = 5000;
                    // The adapter holds a reference to cmd rather than a copy of its settings, so
                    // setting the command type after creating the adapter still takes effect when
                    // Fill runs.
                    cmd.CommandType = CommandType.StoredProcedure;

                    // fill the DataSet using our DataAdapter 
                    DataSet ds = new DataSet();
                    // Fill opens the closed connection and closes it again. Each result set
                    // becomes the next table in ds, numbered from zero in the order the procedure
                    // returns them.
                    SQLDA.Fill(ds);
                    con.Close();
                    if (ds != null)
                    {
                        // Any missing table index throws IndexOutOfRangeException, and any missing
                        // column name throws ArgumentException. Either one reaches the catch below
                        // and is rethrown. DBNull values become empty strings through ToString.
                        foreach (DataRow dr in ds.Tables[0].Rows)
                        {
                            TournamentFilter tournamentFilter = new ALRILIX.DataContract.TournamentFilter();
                            tournamentFilter.CompetitionCode = dr["COMPETITIONCODE"].ToString();
                            tournamentFilter.CompetitionName = dr["COMPETITIONNAME"].ToString();
                            tournamentFilter.CompetitionGroupName = dr["COMPETITIONGROUPNAME"].ToString();
                            tournamentFilter.MatchType = dr["MATCHTYPE"].ToString();
                            tournamentFilter.GroundCode = dr["GROUNDCODE"].ToString();
                            tournamentFilter.GroundName = dr["GROUNDNAME"].ToString();
                            tournamentFilter.Country = dr["COUNTRY"].ToString();
                            tournamentFilter.StartDate = dr["STARTDATE"].ToString();
                            fetchTournamentFilter.TournamentFilter.Add(tournamentFilter);
                        }
                        // Result set 1 has the same columns as result set 0 and is mapped the same
                        // way, but it goes into TournamentDatewiseFilter. Which rows appear in
                        // each set is decided by the procedure.
                        foreach (DataRow dr in ds.Tables[1].Rows)
                        {
                            TournamentFilter tournamentFilter = new ALRILIX.DataContract.TournamentFilter();
                            tournamentFilter.CompetitionCode = dr["COMPETITIONCODE"].ToString();
                            tournamentFilter.CompetitionName = dr["COMPETITIONNAME"].ToString();
                            tournamentFilter.CompetitionGroupName = dr["COMPETITIONGROUPNAME"].ToString();
                            tournamentFilter.MatchType = dr["MATCHTYPE"].ToString();
                            tournamentFilter.GroundCode = dr["GROUNDCODE"].ToString();
                            tournamentFilter.GroundName = dr["GROUNDNAME"].ToString();
                            tournamentFilter.Country = dr["COUNTRY"].ToString();
                            tournamentFilter.StartDate = dr["STARTDATE"].ToString();
                            fetchTournamentFilter.TournamentDatewiseFilter.Add(tournamentFilter);

                        }
                        // Result set 2 supplies the innings choices as number and name pairs.
                        foreach (DataRow dr in ds.Tables[2].Rows)
                        {
                            Innings innings = new Innings();
                            innings.InningsNo = dr["INNSNO"].ToString();
                            innings.InningsName = dr["INNSNAME"].ToString();
                            fetchTournamentFilter.Innings.Add(innings);
                        }
                        // Result set 3 supplies the over ranges. The bounds are kept as strings
                        // here, and callers send them back as integers to
                        // GETTOURNAMENTFILTEREDDETAILS.
                        foreach (DataRow dr in ds.Tables[3].Rows)
                        {
                            OverSlab overSlab = new OverSlab();

                            overSlab.fromOver = dr["FROMOVER"].ToString();
                            overSlab.toOver = dr["TOOVER"].ToString();
                            overSlab.overSlab = dr["OVERSLAB"].ToString();
                            fetchTournamentFilter.OverSlab.Add(overSlab);
                        }
                        // Result set 4 supplies the batting style codes together with their
                        // descriptions.
                        foreach (DataRow dr in ds.Tables[4].Rows)
                        {
                            // For Batting Style
                            BatStyle batStyle = new BatStyle();
                            batStyle.BatstyleCode = dr["BATSTYLE"].ToString();
                            batStyle.BatstyleName = dr["BATSTYLEDESC"].ToString();
                          
                            fetchTournamentFilter.BatStyle.Add(batStyle);
                        }
                        // Result set 5 carries the bowling style, the bowling type and the
                        // specialization code on one row. These feed the style, type and spec
                        // parameters of the details query.
                        foreach (DataRow dr in ds.Tables[5].Rows)
                        {
                            //For Bowl Style
                            BowlStyle bowlStyle = new BowlStyle();
                            bowlStyle.BowlStyleCode = dr["BOWLINGSTYLECODE"].ToString();
                            bowlStyle.BowlStyleName = dr["BOWL"].ToString();
                            bowlStyle.BowlTypeCode = dr["BOWLTYPECODE"].ToString();
                            bowlStyle.BowlTypeName = dr["BOWLTYPE"].ToString();
                            bowlStyle.BowlSpecializationCode = dr["BOWLERSPECIALIZATIONCODE"].ToString();
                            fetchTournamentFilter.BowlStyle.Add(bowlStyle);
                        }
                        // Result set 6 is stored as a plain list of batting position strings with
                        // no code and name pair.
                        foreach (DataRow dr in ds.Tables[6].Rows)
                        {
                            // For Batting Position
                            fetchTournamentFilter.lstBattingPosition.Add(dr["BATTINGPOSITION"].ToString());
                        }


                        foreach (DataRow dr in ds.Tables[7].Rows)
                        {
                            //For Batting order
                            BattingOrder order = new BattingOrder();
                            
                            // The column names read here must match the procedure's column names
                            // exactly as written, including BATTINGORDERNMAE.
                            order.battingOrderCode = dr["BATTINGORDERCODE"].ToString();
                            order.battingOrderName = dr["BATTINGORDERNMAE"].ToString();
                            fetchTournamentFilter.battingOrder.Add(order);
                        }

                        // Result set 8 pairs each country with a condition type and its code, one
                        // row per combination returned.
                        foreach (DataRow dr in ds.Tables[8].Rows)
                        {
                            //For Country
                            country conInfo = new country();

                            conInfo.countryCode = dr["COUNTRYCODE"].ToString();
                            conInfo.countryName = dr["COUNTRYNAME"].ToString();
                            conInfo.conditionType = dr["CONDITIONTYPE"].ToString();
                            conInfo.conditionCode = dr["CONDITIONTYPECODE"].ToString();
                            fetchTournamentFilter.lstcountryDetails.Add(conInfo);
                        }

                    }
                    // The stream is returned from inside the using block, so the connection is
                    // disposed as the method exits.
                    return CommonUtils.WriteJson(fetchTournamentFilter);
                }


            }
            catch (Exception)
            {
                // A bare throw keeps the original stack trace.
                throw;
            }
        }
        /// <summary>
        /// Runs the filtered statistics query and returns whatever columns the procedure chooses.
        /// This lets the result shape change with playerRole or other inputs without any change to
        /// this method.
        /// </summary>
        public Stream GETTOURNAMENTFILTEREDDETAILS(statsPlayerDetailsInput statsComp)
        {
            List<List<Object>> lstPlayerStats = new List<List<Object>>();

            List<Object> Rows = new List<Object>();
            List<Object> Rowss = new List<Object>();
            List<string> lstColumnNames = new List<string>();
            try
            {
                using (SqlConnection con = new SqlConnection(ConMatchCenterAll))
                {
                    PlayerStatsAuction _playerStatsAuction = new PlayerStatsAuction();
                    List<FetchTournaments> lstTournament = new List<FetchTournaments>();
                    SqlCommand cmd = new SqlCommand("PP_GETTOURNAMENTFILTEREDDETAILS", con);
                    // Each filter value is passed through as it arrives. Any meaning given to an
                    // empty or unused filter is decided inside the procedure.
                    cmd.Parameters.Add("@COMPETITIONCODE", SqlDbType.NVarChar).Value = statsComp.competitionCode;
                    cmd.Parameters.Add("@TYPE", SqlDbType.NVarChar).Value = statsComp.playerRole;
                    cmd.Parameters.Add("@GROUNDCODE", SqlDbType.NVarChar).Value = statsComp.groundCode;
                    cmd.Parameters.Add("@INNINGS", SqlDbType.NVarChar).Value = statsComp.innings;
                    cmd.Parameters.Add("@BATSTYLE", SqlDbType.NVarChar).Value = statsComp.batStyle;
                    cmd.Parameters.Add("@AGAINSTBATSTYLE", SqlDbType.NVarChar).Value = statsComp.againstBatStyle;
                    cmd.Parameters.Add("@BOWLTYPE", SqlDbType.NVarChar).Value = statsComp.bowlType;
                    cmd.Parameters.Add("@BOWLSTYLE", SqlDbType.NVarChar).Value = statsComp.bowlStyle;
                    cmd.Parameters.Add("@BOWLSPEC", SqlDbType.NVarChar).Value = statsComp.bowlSpec;
                    cmd.Parameters.Add("@AGAINSTBOWLTYPE", SqlDbType.NVarChar).Value = statsComp.againstBowlType;
                    cmd.Parameters.Add("@AGAINSTBOWLSTYLE", SqlDbType.NVarChar).Value = statsComp.againstBowlStyle;
                    cmd.Parameters.Add("@AGAINSTBOWLSPEC", SqlDbType.NVarChar).Value = statsComp.againstBowlSpec;
                    cmd.Parameters.Add("@BATTINGORDER", SqlDbType.NVarChar).Value = statsComp.battingOrder;
                    // The three over windows go in as integer from/to pairs and correspond to the
                    // slabs offered by GETTOURNAMENTFILTERS.
                    cmd.Parameters.Add("@FIRSTFROMOVER", SqlDbType.Int).Value = statsComp.firstFromOver;
                    cmd.Parameters.Add("@FIRSTTOOVER", SqlDbType.Int).Value = statsComp.firstToOver;
                    cmd.Parameters.Add("@SECONDFROMOVER", SqlDbType.Int).Value = statsComp.secondFromOver;
                    cmd.Parameters.Add("@SECONDTOOVER", SqlDbType.Int).Value = statsComp.secondToOver;
                    cmd.Parameters.Add("@THIRDFROMOVER", SqlDbType.Int).Value = statsComp.thirdFromOver;
                    cmd.Parameters.Add("@THIRDTOOVER", SqlDbType.Int).Value = statsComp.thirdToOver;
                    
                    // Create Data Adapter
                    SqlDataAdapter SQLDA = new SqlDataAdapter(cmd);
                    // The timeout is again in seconds on the same command object. It applies to a
                    // query that carries many filter parameters.
                    SQLDA.SelectCommand.CommandTimeout = 5000;
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;

                    // fill the DataSet using our DataAdapter 
                    DataSet ds = new DataSet();
                    SQLDA.Fill(ds);
                    con.Close();
                    JavaScriptSerializer serializer = new System.Web.Script.Serialization.JavaScriptSerializer();

                    List<Dictionary<string, object>> rows = new System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, object>>();
                    Dictionary<string, object> row;
                    // Only table 0 is read. Any further result sets from the procedure are
                    // dropped.
                    foreach (System.Data.DataRow dr in ds.Tables[0].Rows)
                    {

                        row = new System.Collections.Generic.Dictionary<string, object>();
                        foreach (DataColumn col in ds.Tables[0].Columns)
                        {
                            // Values are stored as the raw objects from the DataRow, so a database
                            // NULL stays as DBNull.Value rather than becoming a string.
                            row.Add(col.ColumnName, dr[col]);
                        }
                        
                        Rowss.Add(row);
                        // Every row of the same table has the same keys, so reassigning the list
                        // on each pass still ends with the table's column order. If the table has
                        // no rows, the list stays empty even when the table has columns.
                        lstColumnNames = row.Keys.ToList();
                    }
                    // Example: a table with columns PLAYER and RUNS and two rows gives ColumnNames
                    // ["PLAYER","RUNS"] and DataRows holding two dictionaries, each keyed by those
                    // names.
                    return CommonUtils.WriteJson(new { ColumnNames = lstColumnNames, DataRows = Rowss });
                }
            }
            catch (Exception)
            {
                // The exception is rethrown unchanged with its stack trace. The using block has
                // already disposed the connection by this point.
                throw;
            }
        }
    }
}
