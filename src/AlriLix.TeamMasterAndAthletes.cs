/*
 * Implements team and athlete service operations for the partial AlriLix class by calling SQL
 * Server stored procedures and passing a result object to CommonUtils.WriteJson, whose stream is
 * returned. The update and athlete-insert operations run a primary procedure inside a
 * TransactionScope and read its first result table for an ERRORSTATUS of SUCCESS. Only then do
 * they call follow-up procedures that attach games, teams or attributes, keyed by the CLIENTCODE
 * and TEAMCODE or ATHLETECODE from that table's first row. Delete and the two fetch operations run
 * one procedure each and map its result tables, by position, into the lists on TeamMaster_DC or
 * Athlete_DC. Exceptions raised inside each try block become a false Status carrying the exception
 * message.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.ServiceModel.Web;
using System.Web;
using System.Text.RegularExpressions;
using System.Transactions;
using System.Data;
using System.Data.SqlClient;
using ALRILIX.DataContract;

namespace ALRILIX
{
    public partial class AlriLix : IAlriLix
    {
        /// <summary>
        /// Updates a team, then inserts one game link per comma-separated code in Pram.Game, and
        /// returns the team rows from the update procedure's second result table with a status
        /// message. Every database call shares one TransactionScope.
        /// </summary>
        public Stream UPDATETEAMMASTER(TeamMasterParm Pram)
        {

            // Both lists are created before the try, so they exist on the result even when no rows
            // are added or an exception is caught.
            TeamMaster_DC objList = new TeamMaster_DC();
            objList.lstTeamMasterParmGame = new List<TeamMasterParm>();
            objList.lstTeamMasterParm = new List<TeamMasterParm>();
            TeamMasterParm objnew = new TeamMasterParm();
            try
            {
                // One DataSet is shared by every game-insert call below, so each Fill adds its
                // rows into this same object.
                DataSet dsGameTeam = new DataSet();
                // A connection opened inside this scope enlists in its ambient transaction. The
                // work commits only if Complete is reached before the scope is disposed; an
                // exception skips Complete, and disposal rolls the work back.
                using (TransactionScope CommandScope = new TransactionScope())
               {
                    using (SqlConnection Connection = new SqlConnection(Connectionstring))
                    {
                        SqlCommand Command = new SqlCommand("AGAPT_TEAMMASTER_UPDATE", Connection);
                        Command.CommandType = CommandType.StoredProcedure;
                        // The adapter keeps a reference to Command, so parameters added after this
                        // line are still sent when Fill runs.
                        SqlDataAdapter DataAdapter = new SqlDataAdapter(Command);
                        
                        Command.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Pram.Clientcode;
                        Command.Parameters.Add("@TEAMCODE", SqlDbType.NVarChar).Value = Pram.Teamcode;
                        // Team name and short name are trimmed before they are sent. A null value
                        // throws here, and the catch block reports that exception's message.
                        Command.Parameters.Add("@TEAMNAME", SqlDbType.NVarChar).Value = Pram.Teamname.Trim();
                        Command.Parameters.Add("@TEAMSHORTNAME", SqlDbType.NVarChar).Value = Pram.Teamshortname.Trim();
                        Command.Parameters.Add("@GAME", SqlDbType.NVarChar).Value = Pram.Game;
                        Command.Parameters.Add("@TEAMLOGO", SqlDbType.NVarChar).Value = Pram.Teamlogo;
                        Command.Parameters.Add("@GENDER", SqlDbType.NVarChar).Value = Pram.Gender;
                        Command.Parameters.Add("@DISABILITYSPORT", SqlDbType.NVarChar).Value = Pram.Disabilitysport;
                        Command.Parameters.Add("@CATEGORY", SqlDbType.NVarChar).Value = Pram.Category;
                        Command.Parameters.Add("@DIVISION", SqlDbType.NVarChar).Value = Pram.Division;
                        Command.Parameters.Add("@LEVEL", SqlDbType.NVarChar).Value = Pram.Level;
                        Command.Parameters.Add("@HOMEGROUND", SqlDbType.NVarChar).Value = Pram.Homeground;                        
                        Command.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = Pram.Createdby;
                        Command.Parameters.Add("@MODIFIEDBY", SqlDbType.NVarChar).Value = Pram.Modifiedby;
                        // The connection is opened explicitly for the update call and closed
                        // straight after its results are read into DsResult.
                        Connection.Open();
                        DataSet DsResult = new DataSet();
                        DataAdapter.Fill(DsResult);
                        Connection.Close();
                        // SUCCESS is accepted only when a first table exists and has at least one
                        // row whose ERRORSTATUS is exactly SUCCESS. Any other value falls through
                        // to the error branch.
                        if (DsResult.Tables.Count > 0 && DsResult.Tables[0].Rows.Count > 0 && DsResult.Tables[0].Rows[0]["ERRORSTATUS"].ToString() == "SUCCESS")
                        {
                            // Running count of non-empty game codes processed. It is passed as
                            // @STATUS, so each game insert receives its position in the list.
                            int TeamId = 0;

                            // Trailing commas are removed before splitting. For example, "G1,G2,"
                            // becomes "G1,G2" and yields ["G1","G2"]. An empty Game string yields
                            // a single empty entry, which the check below skips.
                            string[] strGame = Regex.Split(Pram.Game.TrimEnd(','), ",");
                            foreach (string Game in strGame)
                            {
                                // Empty entries, such as the middle one in "G1,,G2", are skipped
                                // without advancing TeamId, so the positions sent stay
                                // consecutive.
                                if (Game != string.Empty)
                                {

                                    TeamId += 1;
                                            // The connection was closed above. SqlDataAdapter.Fill
                                            // opens a closed connection itself and closes it again
                                            // afterwards, and that reopened connection runs under
                                            // the same ambient transaction.
                                            SqlCommand GameCommand = new SqlCommand("AGAPT_TEAMGAMEMASTER_INSERT", Connection);
                                    GameCommand.CommandType = CommandType.StoredProcedure;
                                    // Client and team codes come from the update procedure's first
                                    // result row, not from Pram, so the game links use whatever
                                    // keys that procedure returned.
                                    GameCommand.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = DsResult.Tables[0].Rows[0]["CLIENTCODE"].ToString();
                                    GameCommand.Parameters.Add("@TEAMCODE", SqlDbType.NVarChar).Value = DsResult.Tables[0].Rows[0]["TEAMCODE"].ToString();
                                    GameCommand.Parameters.Add("@GAME", SqlDbType.NVarChar).Value = Game;
                                    GameCommand.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = Pram.Modifiedby;
                                    GameCommand.Parameters.Add("@MODIFIEDBY", SqlDbType.NVarChar).Value = Pram.Modifiedby;
                                    // The counter is sent as text. With Game "G1,G2" the first
                                    // insert gets "1" and the second gets "2".
                                    GameCommand.Parameters.Add("@STATUS", SqlDbType.NVarChar).Value = TeamId.ToString();
                                    SqlDataAdapter GameDataAdapter = new SqlDataAdapter(GameCommand);
                                    GameDataAdapter.Fill(dsGameTeam);
                                }
                            }
                            // The second result table of the update procedure holds the team rows
                            // returned to the caller. Indexing Tables[1] throws if the procedure
                            // returned only one table, and the catch reports that.
                            foreach (DataRow dr in DsResult.Tables[1].Rows)
                            {
                                TeamMasterParm objteam = new TeamMasterParm();
                                objteam.Clientcode = dr["CLIENTCODE"].ToString();
                                objteam.Teamcode = dr["TEAMCODE"].ToString();
                                objteam.Teamname = dr["TEAMNAME"].ToString();
                                objteam.Teamshortname = dr["TEAMSHORTNAME"].ToString();
                                objteam.Teamlogo = dr["TEAMLOGO"].ToString();
                                objteam.Createdby = dr["CREATEDBY"].ToString();
                                objteam.Modifiedby = dr["MODIFIEDBY"].ToString();
                                objteam.Gender = dr["GENDER"].ToString();
                                objteam.Disabilitysport =dr["DISABILITYSPORT"].ToString();
                                objteam.Category = dr["CATEGORY"].ToString();
                                objteam.Division = dr["DIVISION"].ToString();
                                objteam.Level = dr["LEVEL"].ToString();
                                objteam.Homeground = dr["HOMEGROUND"].ToString();
                                objteam.GenderName = dr["GENDERNAME"].ToString();
                                objteam.DisabilitysportName = dr["DISABILITYSPORTNAME"].ToString();
                                objteam.CategoryName = dr["CATEGORYNAME"].ToString();
                                objteam.DivisionName = dr["DIVISIONNAME"].ToString();
                                objteam.LevelName = dr["LEVELNAME"].ToString();
                                objteam.Homeground =dr["HOMEGROUND"].ToString();
                                objList.lstTeamMasterParm.Add(objteam);
                            }
                            // Status true and this message are set only on the SUCCESS path, after
                            // all game inserts have completed without an exception.
                            objList.Status = true;
                            objList.Message = "The Team Name " + @Pram.Teamname + " has been Updated Successfully";

                        }
                        else
                        {
                            // The procedure's ERRORNO selects between the two failure messages. If
                            // the first table is missing or empty, Rows[0] throws, and the catch
                            // reports that exception instead.
                            if (DsResult.Tables[0].Rows[0]["ERRORNO"].ToString() == "AGAPT0001")
                            {
                                objList.Status = false;
                                objList.Message = "The Team ShortName Name " + objnew.Teamname + " has been already exist";
                            }
                            else
                            {
                                objList.Status = false;
                                objList.Message = "The Team  " + objnew.Teamshortname + " has been already exist";
                            }
                        }
                    }
                    // Complete is reached on both the SUCCESS and the non-SUCCESS paths, so
                    // whatever the update procedure did is committed unless an exception
                    // interrupted the method first.
                    CommandScope.Complete();
                }


            }
            catch (Exception Ex)
            {
                // Any exception from parameter preparation, the database or result mapping ends
                // here. Status is set false and the exception text becomes the message.
                objList.Status = false;
                objList.Message = Ex.Message.ToString();
            }
            // The result object is handed to CommonUtils.WriteJson on every path, including after
            // an exception.
            return CommonUtils.WriteJson(objList);
        }
        /// <summary>
        /// Deletes a team through one stored procedure, with no TransactionScope, and returns the
        /// team rows from its second result table along with a status message.
        /// </summary>
        public Stream DELETETEAMMASTER(TeamMasterParm Pram)
        {

            TeamMaster_DC objList = new TeamMaster_DC();
            objList.lstTeamMasterParmGame = new List<TeamMasterParm>();
            objList.lstTeamMasterParm = new List<TeamMasterParm>();
            TeamMasterParm objnew = new TeamMasterParm();
            try
            {
                using (SqlConnection Connection = new SqlConnection(Connectionstring))
                {
                    SqlCommand Command = new SqlCommand("AGAPT_TEAMMASTER_DELETE", Connection);
                    SqlDataAdapter DataAdapter = new SqlDataAdapter(Command);

                    Connection.Open();
                    // CommandType is set after Open but before Fill. It only has to be in place
                    // when the command executes.
                    Command.CommandType = CommandType.StoredProcedure;

                    Command.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Pram.Clientcode;
                    Command.Parameters.Add("@TEAMCODE", SqlDbType.NVarChar).Value = Pram.Teamcode;
                    // A null team name throws on Trim, and the catch reports that exception's
                    // message.
                    Command.Parameters.Add("@TEAMNAME", SqlDbType.NVarChar).Value = Pram.Teamname.Trim();                   
                    Command.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = Pram.Createdby;
                    Command.Parameters.Add("@MODIFIEDBY", SqlDbType.NVarChar).Value = Pram.Modifiedby;
                    DataSet DsResult = new DataSet();
                      DataAdapter.Fill(DsResult);
                        Connection.Close();
                        // Three outcomes depend on ERRORSTATUS from the first row: SUCCESS,
                        // TRANSACTION (the team is in use and is refused deletion), or anything
                        // else.
                        if (DsResult.Tables.Count > 0 && DsResult.Tables[0].Rows.Count > 0 && DsResult.Tables[0].Rows[0]["ERRORSTATUS"].ToString() == "SUCCESS")
                        {
                                objList.Status = true;
                                objList.Message = "The Team Name " + @Pram.Teamname + " has been Deleted Successfully";
                          
                        }
                        else if(DsResult.Tables[0].Rows[0]["ERRORSTATUS"].ToString() == "TRANSACTION")
                        {
                                objList.Status = false;
                                objList.Message = "The Team Name used in transaction cannot be deleted";
                        }
                        else
                        {
                                objList.Status = false;
                                objList.Message = "The Member Registration  has been already exist";                         
                        }
                            // Team rows are mapped from the second table on all three outcomes,
                            // not only after a successful delete.
                            foreach (DataRow dr in DsResult.Tables[1].Rows)
                            {
                                TeamMasterParm objteam = new TeamMasterParm();
                                objteam.Clientcode = dr["CLIENTCODE"].ToString();
                                objteam.Teamcode = dr["TEAMCODE"].ToString();
                                objteam.Teamname = dr["TEAMNAME"].ToString();
                                objteam.Teamshortname = dr["TEAMSHORTNAME"].ToString();
                                objteam.Teamlogo = dr["TEAMLOGO"].ToString();
                                objteam.Createdby = dr["CREATEDBY"].ToString();
                                objteam.Modifiedby = dr["MODIFIEDBY"].ToString();
                                objteam.Gender = dr["GENDER"].ToString();
                                objteam.Disabilitysport = dr["DISABILITYSPORT"].ToString();
                                objteam.Category = dr["CATEGORY"].ToString();
                                objteam.Division = dr["DIVISION"].ToString();
                                objteam.Level = dr["LEVEL"].ToString();
                                objteam.Homeground = dr["HOMEGROUND"].ToString();
                                objteam.GenderName = dr["GENDERNAME"].ToString();
                                objteam.DisabilitysportName = dr["DISABILITYSPORTNAME"].ToString();
                                objteam.CategoryName = dr["CATEGORYNAME"].ToString();
                                objteam.DivisionName = dr["DIVISIONNAME"].ToString();
                                objteam.LevelName = dr["LEVELNAME"].ToString();
                                objteam.Homeground = dr["HOMEGROUND"].ToString();
                                objList.lstTeamMasterParm.Add(objteam);
                            }                       
                }


            }
            catch (Exception Ex)
            {
                objList.Status = false;
                objList.Message = Ex.Message.ToString();
            }
            return CommonUtils.WriteJson(objList);
        }
        /// <summary>
        /// Loads the game list, marking which games are linked to the given team, together with
        /// that team's detail rows. Each result table is read by position.
        /// </summary>
        public Stream FETCHGAMETEAMMASTER(TeamMasterParm Pram)
        {

            TeamMaster_DC objList = new TeamMaster_DC();
            objList.lstTeamMasterParmGame = new List<TeamMasterParm>();
            objList.lstTeamMasterParm = new List<TeamMasterParm>();
            TeamMasterParm objnew = new TeamMasterParm();
            try
            {
                using (SqlConnection Connection = new SqlConnection(Connectionstring))
                {
                    SqlCommand Command = new SqlCommand("AGAPT_FETCH_GAMETEAMMASTER", Connection);
                    SqlDataAdapter DataAdapter = new SqlDataAdapter(Command);

                    Connection.Open();
                    Command.CommandType = CommandType.StoredProcedure;

                    // Only the client and team codes are sent. The procedure decides which games
                    // come back and which of them carry an ISCHECKED value.
                    Command.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Pram.Clientcode;
                    Command.Parameters.Add("@TEAMCODE", SqlDbType.NVarChar).Value = Pram.Teamcode;                    
                    DataSet DsResult = new DataSet();
                    DataAdapter.Fill(DsResult);
                        Connection.Close();
                        if (DsResult != null)
                        {                         
                        // The first result table lists games by GAMECODE and GAMEDESC, one entry
                        // per row.
                        foreach (DataRow dr in DsResult.Tables[0].Rows)
                            {
                                TeamMasterParm objteamgame = new TeamMasterParm();
                                objteamgame.Game = dr["GAMECODE"].ToString();
                                objteamgame.GameName = dr["GAMEDESC"].ToString();
                                // A non-empty ISCHECKED marks the game as checked. For example,
                                // "Y" maps to 1 and then to true, while DBNull converts to an
                                // empty string and maps to 0 and then to false.
                                objteamgame.ischecked=(string.IsNullOrEmpty(dr["ISCHECKED"].ToString())?0:1) !=0;
                              
                                objList.lstTeamMasterParmGame.Add(objteamgame);                               
                            }
                            // The second result table holds team details. Each row's columns are
                            // copied into objnew, which is then added to lstTeamMasterParm.
                            foreach (DataRow dr in DsResult.Tables[1].Rows)
                            {
                                objnew.Clientcode = dr["CLIENTCODE"].ToString();
                                objnew.Teamcode = dr["TEAMCODE"].ToString();
                                objnew.Teamname = dr["TEAMNAME"].ToString();
                                objnew.Teamshortname = dr["TEAMSHORTNAME"].ToString();
                                objnew.Teamlogo = dr["TEAMLOGO"].ToString();
                                objnew.Createdby = dr["CREATEDBY"].ToString();
                                objnew.Modifiedby = dr["MODIFIEDBY"].ToString();
                                objnew.Gender = dr["GENDER"].ToString();
                                objnew.Disabilitysport = dr["DISABILITYSPORT"].ToString();
                                objnew.Category = dr["CATEGORY"].ToString();
                                objnew.Division = dr["DIVISION"].ToString();
                                objnew.Level = dr["LEVEL"].ToString();
                                objnew.Homeground = dr["HOMEGROUND"].ToString();
                                objnew.GenderName = dr["GENDERNAME"].ToString();
                                objnew.DisabilitysportName = dr["DISABILITYSPORTNAME"].ToString();
                                objnew.CategoryName = dr["CATEGORYNAME"].ToString();
                                objnew.DivisionName = dr["DIVISIONNAME"].ToString();
                                objnew.LevelName = dr["LEVELNAME"].ToString();
                                objnew.Homeground = dr["HOMEGROUND"].ToString();
                                objList.lstTeamMasterParm.Add(objnew);
                            }
                        }
                    }

            }
            catch (Exception Ex)
            {
                objList.Status = false;
                objList.Message = Ex.Message.ToString();
            }
            return CommonUtils.WriteJson(objList);
        }
        /// <summary>
        /// Loads the lookup data for an athlete form with one procedure call that must return five
        /// result tables, in order: games, teams, association names, athletes and orthotics.
        /// </summary>
        public Stream FETCHATHLETEINFO(AthleteParam Pram)
        {

            Athlete_DC objList = new Athlete_DC();
            objList.lstAthleteParmGame = new List<AthleteParam>();
            objList.lstAthleteParmTeam = new List<AthleteParam>();
            objList.lstAthleteParm = new List<AthleteParam>();
            objList.lstAthleteName = new List<AthleteParam>();
            objList.lstOrthotics = new List<AthleteParam>();
            try
            {
                using (SqlConnection Connection = new SqlConnection(Connectionstring))
                {
                    SqlCommand Command = new SqlCommand("AGAPT_ATHLETEINFRO_FETCH", Connection);
                    // Parameters may be added before CommandType is set, because both are only
                    // read when Fill executes the command.
                    Command.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Pram.Clientcode;
                    SqlDataAdapter DataAdapter = new SqlDataAdapter(Command);

                    Connection.Open();
                    Command.CommandType = CommandType.StoredProcedure;

                    DataSet ds = new DataSet();
                    DataAdapter.Fill(ds);
                    Connection.Close();
                    if (ds != null)
                    {
                        // Table 0: games, each starting unchecked.
                        foreach (DataRow item in ds.Tables[0].Rows)
                        {
                            AthleteParam objAthleteGame = new AthleteParam();
                            objAthleteGame.Game = item["GAMECODE"].ToString();
                            objAthleteGame.GameName = item["GAMEDESC"].ToString();
                            objAthleteGame.ischecked =false;
                            objList.lstAthleteParmGame.Add(objAthleteGame);
                        }
                        // Table 1: teams, each carrying the GAMECODE of its game so a client can
                        // relate teams to selected games. All start unchecked.
                        foreach (DataRow item in ds.Tables[1].Rows)
                        {
                            AthleteParam objAthleteTeam = new AthleteParam();
                            objAthleteTeam.Teamcode = item["TEAMCODE"].ToString();
                            objAthleteTeam.Teamname = item["TEAMNAME"].ToString();
                            objAthleteTeam.Game = item["GAMECODE"].ToString();
                            objAthleteTeam.ischecked = false;
                            objList.lstAthleteParmTeam.Add(objAthleteTeam);
                        }
                        // Table 2: association id and name pairs, copied into MemberCode and
                        // MemberName.
                        foreach (DataRow item in ds.Tables[2].Rows)
                        {
                            AthleteParam objAthleteName = new AthleteParam();
                            objAthleteName.MemberCode = item["ASSOCIATIONID"].ToString();
                            objAthleteName.MemberName = item["ASSOCIATINNAME"].ToString();
                            objList.lstAthleteName.Add(objAthleteName);
                        }
                        // Table 3: existing athlete records with their association, height and
                        // weight.
                        foreach (DataRow item in ds.Tables[3].Rows)
                        {
                            AthleteParam objAthlete = new AthleteParam();
                            objAthlete.Clientcode = item["CLIENTCODE"].ToString();
                            objAthlete.Athletecode = item["ATHLETECODE"].ToString();
                            objAthlete.Associationid = item["ASSOCIATIONID"].ToString();
                            objAthlete.Associatinname = item["ASSOCIATINNAME"].ToString();
                            objAthlete.Height = item["HEIGHT"].ToString();
                            objAthlete.Weight = item["WEIGHT"].ToString();
                            objAthlete.Createdby = item["CREATEDBY"].ToString();
                            objAthlete.Modifiedby = item["MODIFIEDBY"].ToString();
                            objList.lstAthleteParm.Add(objAthlete);
                        }
                        // Table 4: orthotics code and description pairs. A missing fifth table
                        // throws here and is reported by the catch.
                        foreach (DataRow item in ds.Tables[4].Rows)
                        {
                            AthleteParam objOrthotics = new AthleteParam();
                            objOrthotics.OrthoticsCode = item["ORTHOTICSCODE"].ToString();
                            objOrthotics.Orthotics = item["ORTHOTICS"].ToString();
                            objList.lstOrthotics.Add(objOrthotics);
                        }
                    }
                }


            }
            catch (Exception Ex)
            {
                objList.Status = false;
                objList.Message = Ex.Message.ToString();
            }
            return CommonUtils.WriteJson(objList);
        }
        /// <summary>
        /// Inserts an athlete and, only if that insert reports SUCCESS, links the athlete's games,
        /// teams and attribute values, all within one TransactionScope. It returns the athlete list
        /// from the insert procedure's second result table.
        /// </summary>
        public Stream INSERTATHLETEINFO(AthleteParam Pram)
        {

            Athlete_DC objList = new Athlete_DC();
            objList.lstAthleteParm = new List<AthleteParam>();
            DataSet ds = new DataSet();
            DataSet dsResult = new DataSet();
            try
            {

                // Connections opened inside this scope enlist in one ambient transaction, so an
                // exception before Complete rolls back the athlete insert and every link inserted
                // before the failure.
                using (TransactionScope CommandScope = new TransactionScope())
                {
                    using (SqlConnection Connection = new SqlConnection(Connectionstring))
                    {
                        SqlCommand Command = new SqlCommand("AGAPT_ATHLETEINFRO_INSERT", Connection);
                        Command.CommandType = CommandType.StoredProcedure;

                        Command.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Pram.Clientcode;
                        Command.Parameters.Add("@ATHLETECODE", SqlDbType.NVarChar).Value = Pram.Athletecode;
                        Command.Parameters.Add("@HEIGHT", SqlDbType.NVarChar).Value = Pram.Height;
                        Command.Parameters.Add("@WEIGHT", SqlDbType.NVarChar).Value = Pram.Weight;
                        Command.Parameters.Add("@ALLERGIES", SqlDbType.NVarChar).Value = Pram.Allergies;
                        // The orthotics code, not its description, is sent as @ORTHOTICS.
                        Command.Parameters.Add("@ORTHOTICS", SqlDbType.NVarChar).Value = Pram.OrthoticsCode;
                        Command.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = Pram.Createdby;
                        Command.Parameters.Add("@MODIFIEDBY", SqlDbType.NVarChar).Value = Pram.Modifiedby;
                        SqlDataAdapter DataAdapter = new SqlDataAdapter(Command);

                        // Open and Close are explicit here and around each follow-up Fill below,
                        // so the connection is never left open between procedure calls.
                        Connection.Open();
                        DataAdapter.Fill(dsResult);
                        Connection.Close();

                        // SUCCESS requires a first table with at least one row whose ERRORSTATUS
                        // is SUCCESS, the same test used by the team update.
                        if (dsResult.Tables.Count > 0 && dsResult.Tables[0].Rows.Count > 0 && dsResult.Tables[0].Rows[0]["ERRORSTATUS"].ToString() == "SUCCESS")
                        {
                            // gameCode is iterated without a null check, unlike Teamcodes and
                            // Attributevaluecode. A null list throws, the catch reports it, and
                            // the transaction rolls back.
                            foreach (string games in Pram.gameCode)
                            {

                                SqlCommand GameCommand = new SqlCommand("AGAPT_ATHLETEINFROGAME_INSERT", Connection);
                                GameCommand.CommandType = CommandType.StoredProcedure;
                                // Link rows use the client and athlete codes returned by the
                                // insert procedure rather than the values in Pram.
                                GameCommand.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = dsResult.Tables[0].Rows[0]["CLIENTCODE"].ToString();
                                GameCommand.Parameters.Add("@ATHLETECODE", SqlDbType.NVarChar).Value = dsResult.Tables[0].Rows[0]["ATHLETECODE"].ToString();
                                GameCommand.Parameters.Add("@GAME", SqlDbType.NVarChar).Value = games;
                                GameCommand.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = Pram.Createdby;
                                GameCommand.Parameters.Add("@MODIFIEDBY", SqlDbType.NVarChar).Value = Pram.Modifiedby;
                                // Every game link is sent with the fixed status SAVE.
                                GameCommand.Parameters.Add("@STATUS", SqlDbType.NVarChar).Value = "SAVE";
                                SqlDataAdapter GameDataAdapter = new SqlDataAdapter(GameCommand);
                                DataSet Gamedataset = new DataSet();
                                Connection.Open();
                                GameDataAdapter.Fill(Gamedataset);
                                Connection.Close();
                            }

                            //Team added based on Game
                            if (Pram.Teamcodes != null)
                            {
                                // One team-link call is made per team code. A null Teamcodes list
                                // skips team links entirely.
                                foreach (string teams in Pram.Teamcodes)
                                {
                                    SqlCommand TeamCommand = new SqlCommand("AGAPT_ATHLETEINFROTEAM_INSERT", Connection);
                                    TeamCommand.CommandType = CommandType.StoredProcedure;
                                    TeamCommand.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = dsResult.Tables[0].Rows[0]["CLIENTCODE"].ToString();
                                    TeamCommand.Parameters.Add("@ATHLETECODE", SqlDbType.NVarChar).Value = dsResult.Tables[0].Rows[0]["ATHLETECODE"].ToString();
                                    TeamCommand.Parameters.Add("@TEAM", SqlDbType.NVarChar).Value = teams;
                                    TeamCommand.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = Pram.Createdby;
                                    TeamCommand.Parameters.Add("@MODIFIEDBY", SqlDbType.NVarChar).Value = Pram.Modifiedby;
                                    TeamCommand.Parameters.Add("@STATUS", SqlDbType.NVarChar).Value = "SAVE";
                                    SqlDataAdapter TeamDataAdapter = new SqlDataAdapter(TeamCommand);
                                    DataSet TeamDataset = new DataSet();
                                    Connection.Open();
                                    TeamDataAdapter.Fill(TeamDataset);
                                    Connection.Close();
                                }
                            }
                            // Attribute entries are optional. A null list adds no attribute rows,
                            // but a null entry inside the list still produces a call.
                            if (Pram.Attributevaluecode != null)
                            {
                                foreach (string Attribute in Pram.Attributevaluecode)
                                {
                                    string Attributecode = string.Empty;
                                    if (Attribute != null)
                                    {
                                        // Only the text before the first comma is used as the
                                        // attribute value code. For example, "A12,5" sends "A12",
                                        // and an entry with no comma is sent whole.
                                        string[] strNum = Regex.Split(Attribute, ",");
                                        Attributecode = strNum[0];
                                    }
                                    SqlCommand AttributeCommand = new SqlCommand("AGAPT_ATHLETEINFROATTRIBUTE_INSERT", Connection);
                                    AttributeCommand.CommandType = CommandType.StoredProcedure;
                                    AttributeCommand.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = dsResult.Tables[0].Rows[0]["CLIENTCODE"].ToString();
                                    AttributeCommand.Parameters.Add("@ATHLETECODE", SqlDbType.NVarChar).Value = dsResult.Tables[0].Rows[0]["ATHLETECODE"].ToString();
                                    // Attribute links are stored with empty game and team codes,
                                    // so they attach to the athlete alone.
                                    AttributeCommand.Parameters.Add("@GAMECODE", SqlDbType.NVarChar).Value = string.Empty;
                                    AttributeCommand.Parameters.Add("@TEAMCODE", SqlDbType.NVarChar).Value = string.Empty;
                                    AttributeCommand.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = Pram.Createdby;
                                    AttributeCommand.Parameters.Add("@MODIFIEDBY", SqlDbType.NVarChar).Value = Pram.Modifiedby;
                                    AttributeCommand.Parameters.Add("@STATUS", SqlDbType.NVarChar).Value = "SAVE";
                                    // A null entry is sent as the literal "Select" instead of
                                    // being skipped.
                                    AttributeCommand.Parameters.Add("@ATTRIBUTEVALUECODE", SqlDbType.NVarChar).Value = Attribute == null ? "Select" : Attributecode;
                                    SqlDataAdapter AttributeDataAdapter = new SqlDataAdapter(AttributeCommand);
                                    DataSet Attributedataset = new DataSet();
                                    Connection.Open();
                                    AttributeDataAdapter.Fill(Attributedataset);
                                    Connection.Close();
                                }
                            }
                            // Rows from the second table of the athlete insert become the returned
                            // athlete list.
                            foreach (DataRow dr in dsResult.Tables[1].Rows)
                            {
                                AthleteParam objnew = new AthleteParam();
                                objnew.Clientcode = dr["CLIENTCODE"].ToString();
                                objnew.Athletecode = dr["ATHLETECODE"].ToString();
                                objnew.Associationid = dr["ASSOCIATIONID"].ToString();
                                objnew.Associatinname = dr["ASSOCIATINNAME"].ToString();
                                objnew.Height = dr["HEIGHT"].ToString();
                                objnew.Weight = dr["WEIGHT"].ToString();
                                objnew.Createdby = dr["CREATEDBY"].ToString();
                                objnew.Modifiedby = dr["MODIFIEDBY"].ToString();
                                objList.lstAthleteParm.Add(objnew);
                            }
                            objList.Status = true;
                            // The athlete name in the message comes from ATHLETENAME in the
                            // procedure's first row, not from the request.
                            objList.Message = "The Athlete " + dsResult.Tables[0].Rows[0]["ATHLETENAME"].ToString() + " has been Inserted Successfully";
                        }
                        else
                        {
                            // Both ERRORNO branches report that the athlete already exists, using
                            // the name returned in the first row. A missing or empty first table
                            // throws here instead.
                            if (dsResult.Tables[0].Rows[0]["ERRORNO"].ToString() == "AGAPT0001")
                            {
                                objList.Status = false;
                                objList.Message = "The Athlete " + dsResult.Tables[0].Rows[0]["ATHLETENAME"].ToString() + " has been already exist";
                            }
                            else
                            {
                                objList.Status = false;
                                objList.Message = "The Athlete " + dsResult.Tables[0].Rows[0]["ATHLETENAME"].ToString() + " has been already exist";
                            }
                        }

                        // Complete is called inside the connection block on both the SUCCESS and
                        // the non-SUCCESS paths, so the outcome of the insert procedure is
                        // committed unless an exception occurred first.
                        CommandScope.Complete();
                    }
                }

            }
            catch (Exception Ex)
            {
                // Any exception, including a failure in one of the link inserts, ends here with
                // Status false and the exception text as the message.
                objList.Status = false;
                objList.Message = Ex.Message.ToString();
            }
            return CommonUtils.WriteJson(objList);
        }      
      
    }
}
