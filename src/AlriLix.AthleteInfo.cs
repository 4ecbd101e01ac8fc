/*
 * Builds the service operations that save, remove and read athlete records and read support-staff
 * lookup data, each by running stored procedures over SqlConnection and returning the result
 * serialized to JSON through CommonUtils.WriteJson. The update and delete operations run a header
 * procedure first and, only when its first result row reports SUCCESS, run one child procedure per
 * game, team and attribute value inside the same TransactionScope. The details fetch produces
 * attribute value codes in the form "code,gametype", and the update and delete paths split that
 * form back down to the code alone. Every operation catches any exception and reports it through
 * the Status and Message fields of the returned contract object instead of throwing to the caller.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using ALRILIX.DataContract;
using System.Web.Script.Serialization;

using System.IO;
using System.Transactions;



using System.Data.Common;

using System;
using System.Data;
using System.Collections.Generic;




using System.Data.SqlClient;

using System.Data;

using System.Data.SqlClient;

using System.Collections.Generic;


using System.Configuration.Provider;


using System.Data.Common;


using System.Linq;


using System.Runtime.Serialization.Json;

using System.Security.Cryptography;

using System.ServiceModel;

using System.ServiceModel.Activation;

using System.ServiceModel.Web;


using System.Text.RegularExpressions;

using System.Data.SqlClient;

using System.Transactions;

using System.IO;


using System.Data;

namespace ALRILIX
{
    public partial class AlriLix : IAlriLix
    {
        #region [Athlete]
        /// <summary>
        /// Writes the athlete header through AGAPT_ATHLETEINFRO_UPDATE, then rewrites the game,
        /// team and attribute rows tagged with STATUS "UPDATE", and returns an Athlete_DC as a JSON
        /// stream. The header result must hold at least two tables: table 0 carries ERRORSTATUS,
        /// ERRORNO, CLIENTCODE, ATHLETECODE and ATHLETENAME in its first row, and table 1 carries
        /// the rows copied into lstAthleteParm.
        /// </summary>
        public Stream UPDATEATHLETEINFO(AthleteParam Pram)
        {

            // lstAthleteParm is created before the try block, so the serialized reply always
            // carries a list, which is empty when an error occurs.
            Athlete_DC objAgaptClass = new Athlete_DC();
            objAgaptClass.lstAthleteParm = new List<AthleteParam>();
            DataSet FetchList = new DataSet();
            DataSet ds = new DataSet();
            try
            {
                // All procedure calls below share one ambient transaction. If any step throws,
                // tr.Complete is skipped, the scope is disposed uncommitted, and the header and
                // child writes are rolled back together.
                using (TransactionScope tr = new TransactionScope())
                {
                    // The single connection is opened and closed around each Fill. Every open
                    // occurs inside the scope, so every command runs under the same ambient
                    // transaction.
                    using (SqlConnection Conn = new SqlConnection(Connectionstring))
                    {
                        SqlCommand Cmd = new SqlCommand("AGAPT_ATHLETEINFRO_UPDATE", Conn);
                        Cmd.CommandType = CommandType.StoredProcedure;
                        Cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Pram.Clientcode;
                        Cmd.Parameters.Add("@ATHLETECODE", SqlDbType.NVarChar).Value = Pram.Athletecode;
                        Cmd.Parameters.Add("@HEIGHT", SqlDbType.NVarChar).Value = Pram.Height;
                        Cmd.Parameters.Add("@WEIGHT", SqlDbType.NVarChar).Value = Pram.Weight;
                        Cmd.Parameters.Add("@ALLERGIES", SqlDbType.NVarChar).Value = Pram.Allergies;
                        Cmd.Parameters.Add("@ORTHOTICS", SqlDbType.NVarChar).Value = Pram.OrthoticsCode;
                        Cmd.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = Pram.Createdby;
                        Cmd.Parameters.Add("@MODIFIEDBY", SqlDbType.NVarChar).Value = Pram.Modifiedby;
                        // Fill places each result set the procedure returns into its own table of
                        // ds, in order. The later code depends on that order.
                        SqlDataAdapter Dt = new SqlDataAdapter(Cmd);
                        Conn.Open();
                        Dt.Fill(ds);
                        Conn.Close();
                        // The checks run left to right, so an empty result set falls through to
                        // the else branch rather than failing here. The child writes run only when
                        // the header procedure reports the exact string "SUCCESS".
                        if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0 && ds.Tables[0].Rows[0]["ERRORSTATUS"].ToString() == "SUCCESS")
                        {
                            // i is a 1-based position counter sent as @SSTSTUS. For gameCode
                            // ["G1","G2"], the procedure receives 1 for G1 and 2 for G2.
                            int i = 0;
                            // gameCode must not be null. foreach on a null list throws, the catch
                            // reports the message, and the transaction is left uncommitted.
                            foreach (string s in Pram.gameCode)
                            {
                                i = i + 1;
                                // The client and athlete codes come from the header result row,
                                // not from Pram, so each child row uses the codes the procedure
                                // itself returned.
                                Cmd = new SqlCommand("AGAPT_ATHLETEINFROGAME_INSERT", Conn);
                                Cmd.CommandType = CommandType.StoredProcedure;
                                Cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = ds.Tables[0].Rows[0]["CLIENTCODE"].ToString();
                                Cmd.Parameters.Add("@ATHLETECODE", SqlDbType.NVarChar).Value = ds.Tables[0].Rows[0]["ATHLETECODE"].ToString();
                                Cmd.Parameters.Add("@GAME", SqlDbType.NVarChar).Value = s;
                                Cmd.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = Pram.Createdby;
                                Cmd.Parameters.Add("@MODIFIEDBY", SqlDbType.NVarChar).Value = Pram.Modifiedby;
                                // The counter is passed as the value of an NVarChar parameter, so
                                // the procedure receives its text form.
                                Cmd.Parameters.Add("@SSTSTUS", SqlDbType.NVarChar).Value = i;
                                Cmd.Parameters.Add("@STATUS", SqlDbType.NVarChar).Value = "UPDATE";
                                Dt = new SqlDataAdapter(Cmd);
                                FetchList = new DataSet();
                                Conn.Open();
                                Dt.Fill(FetchList);
                                Conn.Close();

                                // This block sits inside the game loop, so the team procedure runs
                                // once for every game. With 2 games and 3 teams, it runs 6 times,
                                // and k restarts at 1 for each game.
                                if (Pram.Teamcodes != null)
                                {
                                    int k = 1;
                                    // Teamcodes may be null, which skips team writes. An empty
                                    // list also writes nothing.
                                    foreach (string t in Pram.Teamcodes)
                                    {
                                        // Pram.teams is reassigned to the comma-joined team list
                                        // on every pass. It is not sent to any procedure here.
                                        Pram.teams = string.Join(",", Pram.Teamcodes);
                                        Cmd = new SqlCommand("AGAPT_ATHLETEINFROTEAM_INSERT", Conn);
                                        Cmd.CommandType = CommandType.StoredProcedure;
                                        Cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = ds.Tables[0].Rows[0]["CLIENTCODE"].ToString();
                                        Cmd.Parameters.Add("@ATHLETECODE", SqlDbType.NVarChar).Value = ds.Tables[0].Rows[0]["ATHLETECODE"].ToString();
                                        Cmd.Parameters.Add("@TEAM", SqlDbType.NVarChar).Value = t;
                                        Cmd.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = Pram.Createdby;
                                        Cmd.Parameters.Add("@MODIFIEDBY", SqlDbType.NVarChar).Value = Pram.Modifiedby;
                                        // Team rows get their own counter k, starting at 1 per
                                        // game. Game rows use i, and attribute rows use n.
                                        Cmd.Parameters.Add("@SSTSTUS", SqlDbType.NVarChar).Value = k;
                                        Cmd.Parameters.Add("@STATUS", SqlDbType.NVarChar).Value = "UPDATE";
                                        Dt = new SqlDataAdapter(Cmd);
                                        FetchList = new DataSet();
                                        Conn.Open();
                                        Dt.Fill(FetchList);
                                        Conn.Close();
                                        k = k + 1;
                                    }
                                }

                            }
                            // The attribute loop runs once after all games and teams, not once per
                            // game. It passes empty game and team codes.
                            if (Pram.Attributevaluecode != null)
                            {
                                int n = 0;
                                foreach (string o in Pram.Attributevaluecode)
                                {
                                    n = n + 1;
                                    // A null entry leaves this empty, and the parameter below then
                                    // sends the literal "Select" instead.
                                    string attributevaluecode = string.Empty;
                                    if (o != null)
                                    {
                                        // The entries arrive in the "code,gametype" form that
                                        // FETCHATHLETEINFODETAILS builds, and only the part before
                                        // the first comma is kept. "AV7,GT2" yields "AV7". An
                                        // entry with no comma is kept whole.
                                        String[] spearator = System.Text.RegularExpressions.Regex.Split(o, ",");
                                        attributevaluecode = spearator[0];
                                    }
                                    Cmd = new SqlCommand("AGAPT_ATHLETEINFROATTRIBUTE_INSERT", Conn);
                                    Cmd.CommandType = CommandType.StoredProcedure;
                                    Cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = ds.Tables[0].Rows[0]["CLIENTCODE"].ToString();
                                    Cmd.Parameters.Add("@ATHLETECODE", SqlDbType.NVarChar).Value = ds.Tables[0].Rows[0]["ATHLETECODE"].ToString();
                                    Cmd.Parameters.Add("@GAMECODE", SqlDbType.NVarChar).Value = string.Empty;
                                    Cmd.Parameters.Add("@TEAMCODE", SqlDbType.NVarChar).Value = string.Empty;
                                    Cmd.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = Pram.Createdby;
                                    Cmd.Parameters.Add("@MODIFIEDBY", SqlDbType.NVarChar).Value = Pram.Modifiedby;
                                    Cmd.Parameters.Add("@SSTSTUS", SqlDbType.NVarChar).Value = n;
                                    Cmd.Parameters.Add("@STATUS", SqlDbType.NVarChar).Value = "UPDATE";
                                    // "Select" is sent for null entries. Non-null entries send the
                                    // code taken from before the first comma.
                                    Cmd.Parameters.Add("@ATTRIBUTEVALUECODE", SqlDbType.NVarChar).Value = o == null ? "Select" : attributevaluecode;

                                    Dt = new SqlDataAdapter(Cmd);
                                    FetchList = new DataSet();
                                    Conn.Open();
                                    Dt.Fill(FetchList);
                                    Conn.Close();
                                }
                            }
                            // Table 1 of the header result supplies the rows returned to the
                            // caller. A missing table 1 throws, and the catch reports it after the
                            // child writes, which are then rolled back.
                            foreach (DataRow dr in ds.Tables[1].Rows)
                            {
                                AthleteParam objAthlete = new AthleteParam();
                                objAthlete.Clientcode = dr["CLIENTCODE"].ToString();
                                objAthlete.Athletecode = dr["ATHLETECODE"].ToString();
                                objAthlete.Associationid = dr["ASSOCIATIONID"].ToString();
                                objAthlete.Associatinname = dr["ASSOCIATINNAME"].ToString();
                                objAthlete.Height = dr["HEIGHT"].ToString();
                                objAthlete.Weight = dr["WEIGHT"].ToString();
                                objAthlete.Createdby = dr["CREATEDBY"].ToString();
                                objAthlete.Modifiedby = dr["MODIFIEDBY"].ToString();
                                objAgaptClass.lstAthleteParm.Add(objAthlete);
                            }
                            // Status is set true only on this path. The message embeds ATHLETENAME
                            // from the header row.
                            objAgaptClass.Status = true;
                            objAgaptClass.Message = "The Athlete " + ds.Tables[0].Rows[0]["ATHLETENAME"].ToString() + " has been Updated Successfully";
                        }
                        else
                        {

                            // This branch indexes table 0, row 0 directly. An empty result set
                            // therefore throws here, and the catch replaces the reply with the
                            // exception message. Both ERRORNO outcomes set the same status and
                            // message.
                            if (ds.Tables[0].Rows[0]["ERRORNO"].ToString() == "AGAPT0001")
                            {
                                objAgaptClass.Status = false;
                                objAgaptClass.Message = "The Athlete " + ds.Tables[0].Rows[0]["ATHLETENAME"].ToString() + " has been already exist";
                            }
                            else
                            {
                                objAgaptClass.Status = false;
                                objAgaptClass.Message = "The Athlete " + ds.Tables[0].Rows[0]["ATHLETENAME"].ToString() + " has been already exist";
                            }

                        }

                        // Completion runs on both the success and the error-status paths, so the
                        // header procedure's own writes commit even when it reports an error
                        // status. Only an exception prevents the commit.
                        tr.Complete();
                    }
                }
            }
            catch (Exception ex)
            {
                // The Message carries the raw exception text. Status is false, and lstAthleteParm
                // holds whatever rows were added before the failure.
                objAgaptClass.Status = false;
                objAgaptClass.Message = ex.Message.ToString();
            }
            // The contract object is serialized in every outcome, so the caller always receives a
            // JSON body rather than a fault.
            return CommonUtils.WriteJson(objAgaptClass);
        }

        /// <summary>
        /// Runs AGAPT_ATHLETEINFRO_DELETE for the given client and athlete codes. On SUCCESS, it
        /// sends every game, team and attribute value to the same insert procedures used by the
        /// update path, now tagged STATUS "DELETE", then returns the table 1 rows and a deleted
        /// message. Pram must still carry gameCode, and optionally Teamcodes and
        /// Attributevaluecode, because the child calls are driven from it.
        /// </summary>
        public Stream DELETEATHLETEINFO(AthleteParam Pram)
        {

            Athlete_DC objAgaptClass = new Athlete_DC();
            objAgaptClass.lstAthleteParm = new List<AthleteParam>();
            DataSet FetchList = new DataSet();
            DataSet ds = new DataSet();
            try
            {
                // As in the update path, all procedure calls share one ambient transaction, which
                // commits only when tr.Complete is reached.
                using (TransactionScope tr = new TransactionScope())
                {
                    using (SqlConnection Conn = new SqlConnection(Connectionstring))
                    {
                        SqlCommand Cmd = new SqlCommand("AGAPT_ATHLETEINFRO_DELETE", Conn);
                        Cmd.CommandType = CommandType.StoredProcedure;
                        Cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Pram.Clientcode;
                        Cmd.Parameters.Add("@ATHLETECODE", SqlDbType.NVarChar).Value = Pram.Athletecode;
                        SqlDataAdapter Dt = new SqlDataAdapter(Cmd);
                        Conn.Open();
                        Dt.Fill(ds);
                        Conn.Close();
                        // A reply counts as success only when the first row of table 0 reports
                        // "SUCCESS". Any other value, including an empty result, goes to the else
                        // branch.
                        if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0 && ds.Tables[0].Rows[0]["ERRORSTATUS"].ToString() == "SUCCESS")
                        {
                            int i = 0;
                            // A null gameCode throws here. The catch then reports it, and the
                            // header delete is rolled back.
                            foreach (string s in Pram.gameCode)
                            {
                                i = i + 1;
                                Cmd = new SqlCommand("AGAPT_ATHLETEINFROGAME_INSERT", Conn);
                                Cmd.CommandType = CommandType.StoredProcedure;
                                Cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = ds.Tables[0].Rows[0]["CLIENTCODE"].ToString();
                                Cmd.Parameters.Add("@ATHLETECODE", SqlDbType.NVarChar).Value = ds.Tables[0].Rows[0]["ATHLETECODE"].ToString();
                                Cmd.Parameters.Add("@GAME", SqlDbType.NVarChar).Value = s;
                                Cmd.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = Pram.Createdby;
                                Cmd.Parameters.Add("@MODIFIEDBY", SqlDbType.NVarChar).Value = Pram.Modifiedby;
                                Cmd.Parameters.Add("@SSTSTUS", SqlDbType.NVarChar).Value = i;
                                // The STATUS value "DELETE" is what separates these calls from the
                                // update path's calls to the same procedure.
                                Cmd.Parameters.Add("@STATUS", SqlDbType.NVarChar).Value = "DELETE";
                                Dt = new SqlDataAdapter(Cmd);
                                FetchList = new DataSet();
                                Conn.Open();
                                Dt.Fill(FetchList);
                                Conn.Close();

                                // Team writes are again nested per game, so each team is sent once
                                // for every game in gameCode.
                                if (Pram.Teamcodes != null)
                                {
                                    foreach (string t in Pram.Teamcodes)
                                    {
                                        Cmd = new SqlCommand("AGAPT_ATHLETEINFROTEAM_INSERT", Conn);
                                        Cmd.CommandType = CommandType.StoredProcedure;
                                        Cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = ds.Tables[0].Rows[0]["CLIENTCODE"].ToString();
                                        Cmd.Parameters.Add("@ATHLETECODE", SqlDbType.NVarChar).Value = ds.Tables[0].Rows[0]["ATHLETECODE"].ToString();
                                        Cmd.Parameters.Add("@TEAM", SqlDbType.NVarChar).Value = t;
                                        Cmd.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = Pram.Createdby;
                                        Cmd.Parameters.Add("@MODIFIEDBY", SqlDbType.NVarChar).Value = Pram.Modifiedby;
                                        // Here the team call sends the game counter i as @SSTSTUS,
                                        // so every team under the second game receives 2.
                                        Cmd.Parameters.Add("@SSTSTUS", SqlDbType.NVarChar).Value = i;
                                        Cmd.Parameters.Add("@STATUS", SqlDbType.NVarChar).Value = "DELETE";
                                        Dt = new SqlDataAdapter(Cmd);
                                        FetchList = new DataSet();
                                        Conn.Open();
                                        Dt.Fill(FetchList);
                                        Conn.Close();
                                    }
                                }
                            }

                            // Attribute values run once, after the game loop. A null entry sends
                            // "Select", and a non-null entry sends its text before the first
                            // comma.
                            if (Pram.Attributevaluecode != null)
                            {
                                int n = 0;
                                foreach (string o in Pram.Attributevaluecode)
                                {
                                    n = n + 1;
                                    string attributevaluecode = string.Empty;
                                    if (o != null)
                                    {
                                        String[] spearator = System.Text.RegularExpressions.Regex.Split(o, ",");
                                        attributevaluecode = spearator[0];
                                    }
                                    Cmd = new SqlCommand("AGAPT_ATHLETEINFROATTRIBUTE_INSERT", Conn);
                                    Cmd.CommandType = CommandType.StoredProcedure;
                                    Cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = ds.Tables[0].Rows[0]["CLIENTCODE"].ToString();
                                    Cmd.Parameters.Add("@ATHLETECODE", SqlDbType.NVarChar).Value = ds.Tables[0].Rows[0]["ATHLETECODE"].ToString();
                                    Cmd.Parameters.Add("@GAMECODE", SqlDbType.NVarChar).Value = string.Empty;
                                    Cmd.Parameters.Add("@TEAMCODE", SqlDbType.NVarChar).Value = string.Empty;
                                    Cmd.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = Pram.Createdby;
                                    Cmd.Parameters.Add("@MODIFIEDBY", SqlDbType.NVarChar).Value = Pram.Modifiedby;
                                    Cmd.Parameters.Add("@SSTSTUS", SqlDbType.NVarChar).Value = n;
                                    Cmd.Parameters.Add("@STATUS", SqlDbType.NVarChar).Value = "DELETE";
                                    // The value "AV7,GT2" is sent as "AV7", and a null entry is
                                    // sent as "Select".
                                    Cmd.Parameters.Add("@ATTRIBUTEVALUECODE", SqlDbType.NVarChar).Value = o == null ? "Select" : attributevaluecode;

                                    Dt = new SqlDataAdapter(Cmd);
                                    FetchList = new DataSet();
                                    Conn.Open();
                                    Dt.Fill(FetchList);
                                    Conn.Close();
                                }
                            }
                            // The rows returned to the caller come from table 1 of the delete
                            // procedure's result, mapped field by field into AthleteParam.
                            foreach (DataRow dr in ds.Tables[1].Rows)
                            {
                                AthleteParam objAthlete = new AthleteParam();
                                objAthlete.Clientcode = dr["CLIENTCODE"].ToString();
                                objAthlete.Athletecode = dr["ATHLETECODE"].ToString();
                                objAthlete.Associationid = dr["ASSOCIATIONID"].ToString();
                                objAthlete.Associatinname = dr["ASSOCIATINNAME"].ToString();
                                objAthlete.Height = dr["HEIGHT"].ToString();
                                objAthlete.Weight = dr["WEIGHT"].ToString();
                                objAthlete.Createdby = dr["CREATEDBY"].ToString();
                                objAthlete.Modifiedby = dr["MODIFIEDBY"].ToString();
                                objAgaptClass.lstAthleteParm.Add(objAthlete);
                            }
                            objAgaptClass.Status = true;
                            objAgaptClass.Message = "The Athlete " + ds.Tables[0].Rows[0]["ATHLETENAME"].ToString() + " has been Deleted Successfully";
                        }
                        else
                        {
                            // As in the update path, an empty table 0 throws on this row access
                            // and is reported through the catch.
                            if (ds.Tables[0].Rows[0]["ERRORNO"].ToString() == "AGAPT0001")
                            {
                                objAgaptClass.Status = false;
                                objAgaptClass.Message = "Athlete " + ds.Tables[0].Rows[0]["ATHLETENAME"].ToString() + " has been already exist";
                            }
                            else
                            {
                                objAgaptClass.Status = false;
                                objAgaptClass.Message = "The Athlete " + ds.Tables[0].Rows[0]["ATHLETENAME"].ToString() + " has been already exist";
                            }

                        }

                        // The scope commits on both SUCCESS and non-SUCCESS replies. Only an
                        // exception leaves it uncommitted.
                        tr.Complete();
                    }
                }
            }
            catch (Exception ex)
            {
                // The reply carries the exception text with Status false.
                objAgaptClass.Status = false;
                objAgaptClass.Message = ex.Message.ToString();
            }
            return CommonUtils.WriteJson(objAgaptClass);
        }
        /// <summary>
        /// For each game code in Pram.gameCode, runs AGAPT_FETCHGAMEBASED and fills two lists.
        /// lstGetAttributes holds one entry per distinct attribute, and lstGetAthleteAttributes
        /// holds one entry per attribute value row. No transaction is used, because the method only
        /// reads data.
        /// </summary>
        public Stream FETCHATHLETEINFODETAILS(AthleteParam Pram)
        {

            Athlete_DC objAgaptClass = new Athlete_DC();
            // Both lists are created before the try block, so a failure still serializes them,
            // possibly partly filled.
            objAgaptClass.lstGetAthleteAttributes = new List<GetAthleteAttributes>();
            objAgaptClass.lstGetAttributes = new List<GetAthleteAttributes>();
            try
            {
                using (SqlConnection Conn = new SqlConnection(Connectionstring))
                {
                    // The loop variable is named clientcode but holds each game code, which is
                    // passed as @GAME. Results from all games are appended to the same two lists,
                    // in game order.
                    foreach (string clientcode in Pram.gameCode)
                    {
                        SqlCommand Cmd1 = new SqlCommand("AGAPT_FETCHGAMEBASED", Conn);
                        Cmd1.CommandType = CommandType.StoredProcedure;
                        Cmd1.Parameters.Add("@GAME", SqlDbType.NVarChar).Value = clientcode;
                        SqlDataAdapter dt1 = new SqlDataAdapter(Cmd1);
                        Conn.Open();
                        DataSet FetchList = new DataSet();
                        dt1.Fill(FetchList);
                        Conn.Close();
                        // Only table 0 of each result is read. A result with no tables throws on
                        // Tables[0], and the catch reports it.
                        if (FetchList != null)
                        {
                            DataView view = new DataView(FetchList.Tables[0]);
                            // ToTable(true, ...) keeps one row per distinct combination of the
                            // three columns within this game's result. The same attribute returned
                            // for two games therefore appears twice in lstGetAttributes.
                            DataTable distinctValues = view.ToTable(true, "ATTRIBUTECODE", "ATTRIBUTEDESCRIPTION", "INPUTTYPE");
                            foreach (DataRow dr in distinctValues.Rows)
                            {
                                GetAthleteAttributes objAthlete = new GetAthleteAttributes();
                                // Attribute-level entries carry empty value fields, which keeps
                                // them apart from the per-value entries built below.
                                objAthlete.Attributevaluecode = string.Empty;
                                objAthlete.Attributevaluedescription = string.Empty;
                                objAthlete.Gametype = string.Empty;
                                objAthlete.Attributecode = dr["ATTRIBUTECODE"].ToString();
                                objAthlete.Attributedescription = dr["ATTRIBUTEDESCRIPTION"].ToString();
                                objAthlete.Inputtype = dr["INPUTTYPE"].ToString();
                                objAgaptClass.lstGetAttributes.Add(objAthlete);
                            }
                            foreach (DataRow dr in FetchList.Tables[0].Rows)
                            {
                                GetAthleteAttributes objAthlete = new GetAthleteAttributes();

                                // The value code is joined with the game type as "code,gametype".
                                // The update and delete paths split on the first comma to recover
                                // the code, so the order of the two parts must stay as it is.
                                objAthlete.Attributevaluecode = dr["ATTRIBUTEVALUECODE"].ToString() + "," + dr["GAMETYPE"].ToString();
                                objAthlete.Attributevaluedescription = dr["ATTRIBUTEVALUEDESCRIPTION"].ToString();
                                objAthlete.Gametype = dr["GAMETYPE"].ToString();
                                objAthlete.Attributecode = dr["ATTRIBUTECODE"].ToString();
                                objAthlete.Attributedescription = dr["ATTRIBUTEDESCRIPTION"].ToString();
                                objAthlete.Inputtype = dr["INPUTTYPE"].ToString();
                                objAgaptClass.lstGetAthleteAttributes.Add(objAthlete);
                            }
                        }
                    }
                }
            }

            catch (Exception ex)
            {
                objAgaptClass.Status = false;
                objAgaptClass.Message = ex.Message.ToString();
            }
            return CommonUtils.WriteJson(objAgaptClass);
        }
        /// <summary>
        /// Reads one athlete through AGAPT_ATHLETEINFRO_GRIDFETCH. The result must hold four
        /// tables, in this order: game codes, team codes, attribute value codes, and athlete rows.
        /// The first three tables are collected into one shared AthleteParam, whose lists are then
        /// attached to every athlete row in table 3.
        /// </summary>
        public Stream FETCHATHLETEINFOGRID(AthleteParam Pram)
        {

            Athlete_DC objAgaptClass = new Athlete_DC();
            // This single instance accumulates the game, team and attribute lists across all three
            // loops. Every list entry added below refers to this same object.
            AthleteParam objAgaptClasss = new AthleteParam();
            objAgaptClass.lstAthleteParmGame = new List<AthleteParam>();
            objAgaptClass.lstAthleteParmTeam = new List<AthleteParam>();
            objAgaptClass.lstAthleteParm = new List<AthleteParam>();
            // The three lists are created empty, so an athlete with no game, team or attribute
            // rows still returns empty lists rather than null.
            objAgaptClasss.gameCode = new List<string>();
            objAgaptClasss.Teamcodes = new List<string>();
            objAgaptClasss.Attributevaluecode = new List<string>();
            try
            {
                using (SqlConnection Conn = new SqlConnection(Connectionstring))
                {
                    SqlCommand Cmd = new SqlCommand("AGAPT_ATHLETEINFRO_GRIDFETCH", Conn);
                    Cmd.CommandType = CommandType.StoredProcedure;
                    Cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Pram.Clientcode;
                    Cmd.Parameters.Add("@ATHLETECODE", SqlDbType.NVarChar).Value = Pram.Athletecode;
                    SqlDataAdapter Dt = new SqlDataAdapter(Cmd);
                    Conn.Open();
                    DataSet FetchList = new DataSet();
                    Dt.Fill(FetchList);
                    Conn.Close();
                    // Accessing a table that is not present throws, for example when fewer than
                    // four result sets come back, and the catch reports the exception text.
                    if (FetchList != null)
                    {
                        foreach (DataRow dr in FetchList.Tables[0].Rows)
                        {

                            // Each game row appends one code to the shared list.
                            objAgaptClasss.gameCode.Add(dr["GAMECODE"].ToString());
                            // The same shared object is added once per row. For 3 game rows,
                            // lstAthleteParmGame holds 3 references to one object whose gameCode
                            // list holds all 3 codes.
                            objAgaptClass.lstAthleteParmGame.Add(objAgaptClasss);
                        }
                        foreach (DataRow dr in FetchList.Tables[1].Rows)
                        {
                            objAgaptClasss.Teamcodes.Add(dr["TEAMCODE"].ToString());
                            objAgaptClass.lstAthleteParmTeam.Add(objAgaptClasss);
                        }
                        foreach (DataRow dr in FetchList.Tables[2].Rows)
                        {

                            // Trailing commas are trimmed from each value code, so "AV7," becomes
                            // "AV7". These entries are added to lstAthleteParmTeam alongside the
                            // team entries.
                            objAgaptClasss.Attributevaluecode.Add(dr["ATTRIBUTEVALUECODE"].ToString().TrimEnd(','));
                            objAgaptClass.lstAthleteParmTeam.Add(objAgaptClasss);
                        }
                        // Each athlete row from table 3 is mapped into a new AthleteParam with the
                        // stored height, weight, allergies and orthotics values.
                        foreach (DataRow dr in FetchList.Tables[3].Rows)
                        {
                            AthleteParam objAthlete = new AthleteParam();
                            objAthlete.Clientcode = dr["CLIENTCODE"].ToString();
                            objAthlete.Athletecode = dr["ATHLETECODE"].ToString();
                            objAthlete.Height = dr["HEIGHT"].ToString();
                            objAthlete.Weight = dr["WEIGHT"].ToString();
                            objAthlete.Createdby = dr["CREATEDBY"].ToString();
                            objAthlete.Modifiedby = dr["MODIFIEDBY"].ToString();
                            objAthlete.Allergies = dr["ALLERGIES"].ToString();
                            objAthlete.OrthoticsCode = dr["ORTHOTICS"].ToString();
                            // The lists are assigned by reference, so every athlete row shares the
                            // same game, team and attribute lists built above.
                            objAthlete.Teamcodes = objAgaptClasss.Teamcodes;
                            objAthlete.gameCode = objAgaptClasss.gameCode;
                            objAthlete.Attributevaluecode = objAgaptClasss.Attributevaluecode;
                            objAgaptClass.lstAthleteParm.Add(objAthlete);
                        }
                    }
                }
            }

            catch (Exception ex)
            {
                objAgaptClass.Status = false;
                objAgaptClass.Message = ex.Message.ToString();
            }


            // Status and Message are set only on exception here. On success they keep whatever
            // values Athlete_DC gives them by default.
            return CommonUtils.WriteJson(objAgaptClass);
        }
        #endregion [Athlete]

        #region [Support Staff Profile]
        //Support Staff Profile

        public Stream FETCHSUPPORTSTAFF(SupportStaffParm Pram)
        {

            // Reads six lookup result sets from AGAPT_SUPPORTSTAFF_FETCH for one client code and
            // maps each into its own list. In table order, the lists are members, staff types,
            // levels, games, teams, and support staff.
            SupportStaff_DC objAgaptClass = new SupportStaff_DC();
            objAgaptClass.lstLevels = new List<SupportStaffParm>();
            objAgaptClass.lstStafftype = new List<SupportStaffParm>();
            objAgaptClass.lstTeams = new List<SupportStaffParm>();
            objAgaptClass.lstGames = new List<SupportStaffParm>();
            objAgaptClass.lstSupportStaff = new List<SupportStaffParm>();
            objAgaptClass.lstMember = new List<SupportStaffParm>();

            try
            {
                using (SqlConnection Conn = new SqlConnection(Connectionstring))
                {


                    // The procedure receives only @CLIENTCODE, and the six tables must come back
                    // in the order the loops below read them.
                    SqlCommand Cmd = new SqlCommand("AGAPT_SUPPORTSTAFF_FETCH", Conn);
                    Cmd.CommandType = CommandType.StoredProcedure;
                    // The adapter is built before the parameter is added. It holds a reference to
                    // this same command, so the parameter is still present when Fill runs.
                    SqlDataAdapter Dt = new SqlDataAdapter(Cmd);
                    Cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Pram.Clientcode;
                    Conn.Open();
                    DataSet FetchList = new DataSet();
                    Dt.Fill(FetchList);
                    Conn.Close();
                    if (FetchList != null)
                    {
                        // Table 0 lists members by code and name.
                        foreach (DataRow dr in FetchList.Tables[0].Rows)
                        {
                            SupportStaffParm AgaptCls = new SupportStaffParm();
                            AgaptCls.Membercode = dr["MEMBERCODE"].ToString();
                            AgaptCls.MemberName = dr["MEMBERNAME"].ToString();
                            objAgaptClass.lstMember.Add(AgaptCls);

                        }
                        // Table 1 maps staff type codes and descriptions, each tied to a member
                        // code.
                        foreach (DataRow dr in FetchList.Tables[1].Rows)
                        {
                            SupportStaffParm AgaptCls = new SupportStaffParm();
                            AgaptCls.Stafftype = dr["SUPPORTSTAFFCODE"].ToString();
                            AgaptCls.StafftypeName = dr["SUPPORTSTAFFDESC"].ToString();
                            AgaptCls.Membercode = dr["MEMBERCODE"].ToString();
                            objAgaptClass.lstStafftype.Add(AgaptCls);

                        }
                        // Table 2 supplies the specialisation codes, exposed as Levels, together
                        // with their metadata type code.
                        foreach (DataRow dr in FetchList.Tables[2].Rows)
                        {
                            SupportStaffParm AgaptCls = new SupportStaffParm();
                            AgaptCls.Levels = dr["STAFFSPECIALISATIONCODE"].ToString();
                            AgaptCls.LevelsName = dr["STAFFSPECIALISATIONDESC"].ToString();
                            AgaptCls.LevelsDatacode = dr["METADATATYPECODE"].ToString();
                            objAgaptClass.lstLevels.Add(AgaptCls);

                        }
                        foreach (DataRow dr in FetchList.Tables[3].Rows)
                        {
                            SupportStaffParm AgaptCls = new SupportStaffParm();
                            AgaptCls.Game = dr["GAMECODE"].ToString();
                            AgaptCls.GameName = dr["GAMEDESC"].ToString();
                            objAgaptClass.lstGames.Add(AgaptCls);


                        }
                        // Table 4 lists teams with the game code each belongs to, so a caller can
                        // filter teams by the games in lstGames.
                        foreach (DataRow dr in FetchList.Tables[4].Rows)
                        {
                            SupportStaffParm AgaptCls = new SupportStaffParm();
                            AgaptCls.Team = dr["TEAMCODE"].ToString();
                            AgaptCls.TeamName = dr["TEAMNAME"].ToString();
                            AgaptCls.Game = dr["GAMECODE"].ToString();
                            objAgaptClass.lstTeams.Add(AgaptCls);

                        }
                        // Table 5 holds the support-staff records themselves. A DBNull column
                        // becomes an empty string through ToString.
                        foreach (DataRow dr in FetchList.Tables[5].Rows)
                        {
                            SupportStaffParm AgaptCls = new SupportStaffParm();
                            AgaptCls.Clientcode = dr["CLIENTCODE"].ToString();
                            AgaptCls.Membercode = dr["MEMBERCODE"].ToString();
                            AgaptCls.MemberName = dr["MEMBERNAME"].ToString();
                            AgaptCls.Stafftype = dr["STAFFTYPE"].ToString();
                            AgaptCls.StafftypeName = dr["STAFFTYPENAME"].ToString();
                            AgaptCls.Levels = dr["LEVELS"].ToString();
                            AgaptCls.LevelsName = dr["LEVELSNAME"].ToString();
                            AgaptCls.Createdby = dr["CREATEDBY"].ToString();
                            AgaptCls.Modifiedby = dr["MODIFIEDBY"].ToString();
                            objAgaptClass.lstSupportStaff.Add(AgaptCls);

                        }

                    }
                }
            }
            catch (Exception ex)
            {
                objAgaptClass.Status = false;
                objAgaptClass.Message = ex.Message.ToString();
            }
            // On success, the serialized reply carries all six lists. On failure, it carries any
            // lists already filled, with Status false and the exception message.
            return CommonUtils.WriteJson(objAgaptClass);
        }
        #endregion
    }
}
