/*
 * Records and reads daily wellness ratings and food diary entries through SQL Server stored
 * procedures, and returns each result as a JSON stream built by CommonUtils.WriteJson. Each method
 * opens its own SqlConnection from Connectionstring, binds its arguments as typed parameters,
 * fills a DataSet and maps the result tables into a data-contract object. The wellness insert and
 * update methods turn the first table's ERRORSTATUS into a status and message. The fetch and chart
 * methods build WellnesByPlayer lists with a summed TotalCount. The food diary methods run one
 * procedure call per food item and answer with the rows from the last call made.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using ALRILIX.AndroidDataContract;

namespace ALRILIX
{
    public partial class AlriLix : IAlriLix
    {

        /// <summary>
        /// Inserts one wellness record and reports the outcome as a WellnessRating. Arguments
        /// arrive as strings and are converted to the declared SqlDbType only when the command
        /// executes inside Fill. For example, WORKLOADDATE becomes SmallDateTime and BODYWEIGHT
        /// becomes Decimal, so text that cannot be converted throws at that point.
        /// </summary>
        public Stream MOBILE_INSERT_WORKLOAD_WELLNESS_RATING(string CLIENTCODE, string USERCODE, string WORKLOADDATE,
                                                             string PLAYERCODE, string SLEEPRATING,
                                                             string FATIGUERATING, string SORENESSRATING,
                                                             string STRESSRATING, string BODYWEIGHT, string SLEEPHOURS,
                                                             string FAT, string RESTINGHR, string RESTINGBPMAX,
                                                             string RESTINGBPMIN, string URINECOLOUR)
        {
            try
            {

                // The using block disposes the connection on the normal return and when the catch
                // rethrows, so the connection opened below does not stay open.
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    var cmd = new SqlCommand("SP_AND_INSERT_WORKLOAD_WELLNESS_RATING", conn);
                    // The adapter executes the command in Fill. Because the connection is already
                    // open by then, Fill leaves it open and the using block closes it.
                    var sda = new SqlDataAdapter(cmd);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = CLIENTCODE;
                    cmd.Parameters.Add("@USERCODE", SqlDbType.NVarChar).Value = USERCODE;
                    cmd.Parameters.Add("@WORKLOADDATE", SqlDbType.SmallDateTime).Value = WORKLOADDATE;
                    cmd.Parameters.Add("@PLAYERCODE", SqlDbType.NVarChar).Value = PLAYERCODE;
                    cmd.Parameters.Add("@SLEEPRATING", SqlDbType.NVarChar).Value = SLEEPRATING;
                    cmd.Parameters.Add("@FATIGUERATING", SqlDbType.NVarChar).Value = FATIGUERATING;
                    cmd.Parameters.Add("@SORENESSRATING", SqlDbType.NVarChar).Value = SORENESSRATING;
                    cmd.Parameters.Add("@STRESSRATING", SqlDbType.NVarChar).Value = STRESSRATING;
                    cmd.Parameters.Add("@BODYWEIGHT", SqlDbType.Decimal ).Value = BODYWEIGHT;
                    cmd.Parameters.Add("@SLEEPHOURS", SqlDbType.Decimal).Value = SLEEPHOURS;
                    cmd.Parameters.Add("@FAT", SqlDbType.Decimal).Value = FAT;
                    cmd.Parameters.Add("@RESTINGHR", SqlDbType.Decimal).Value = RESTINGHR;
                    cmd.Parameters.Add("@RESTINGBPMAX", SqlDbType.Decimal ).Value = RESTINGBPMAX;
                    cmd.Parameters.Add("@RESTINGBPMIN", SqlDbType.Decimal).Value = RESTINGBPMIN;
                    cmd.Parameters.Add("@URINECOLOUR", SqlDbType.NVarChar).Value = URINECOLOUR;
                    conn.Open();
                    var ds = new DataSet();
                    sda.Fill(ds);
                    // The result is built from the first row of the first result table only; any
                    // further tables or rows the procedure returns are ignored.
                    var WellnessRating = new WellnessRating();
                    // There are three outcomes: "PSUCCESS" gives Status true; "PERROR" gives
                    // Status false with the duplicate message; any other value gives "Failed". The
                    // comparisons are exact and case-sensitive. If the procedure returns no table
                    // or no row, the indexing here throws and the exception goes to the catch.
                    if (ds.Tables[0].Rows[0]["ERRORSTATUS"].ToString() == "PSUCCESS")
                    {
                        WellnessRating.Status = true;
                        WellnessRating.Message = "Success";
                    }
                    else if(ds.Tables[0].Rows[0]["ERRORSTATUS"].ToString() == "PERROR")
                    {
                        // Only the PERROR code produces this message; it is the one failure a
                        // caller can tell apart from a generic failure.
                        WellnessRating.Status = false;
                        WellnessRating.Message = "Data Already Exist";
                    }
                    else
                    {
                        WellnessRating.Status = false;
                        WellnessRating.Message = "Failed";
                    }
                    return CommonUtils.WriteJson(WellnessRating);
                }
            }
            catch (Exception ex)
            {
                // The exception goes to the caller as-is, rather than being turned into a JSON
                // failure as the food diary methods do.
                throw ex;
            }
        }

        /// <summary>
        /// Updates a wellness record identified by WORKLOADCODE. It uses the same rating and
        /// measurement parameters and the same string-to-SqlDbType conversion as the insert.
        /// </summary>
        public Stream MOBILE_UPDATE_WORKLOAD_WELLNESS_RATING(string CLIENTCODE, string USERCODE, string WORKLOADCODE,string WORKLOADDATE,
                                                             string PLAYERCODE, string SLEEPRATING,
                                                             string FATIGUERATING, string SORENESSRATING,
                                                             string STRESSRATING, string BODYWEIGHT, string SLEEPHOURS,
                                                             string FAT, string RESTINGHR, string RESTINGBPMAX,
                                                             string RESTINGBPMIN, string URINECOLOUR)
        {
            try
            {
                using (var conn = new SqlConnection(Connectionstring))
                {
                    var cmd = new SqlCommand("SP_AND_UPDATE_WORKLOAD_WELLNESS_RATING", conn);
                    var sda = new SqlDataAdapter(cmd);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@USERCODE", SqlDbType.NVarChar).Value = USERCODE;
                    cmd.Parameters.Add("@WORKLOADCODE", SqlDbType.NVarChar).Value = WORKLOADCODE;
                    cmd.Parameters.Add("@WORKLOADDATE", SqlDbType.SmallDateTime).Value = WORKLOADDATE;
                    cmd.Parameters.Add("@PLAYERCODE", SqlDbType.NVarChar).Value = PLAYERCODE;
                    cmd.Parameters.Add("@SLEEPRATING", SqlDbType.NVarChar).Value = SLEEPRATING;
                    cmd.Parameters.Add("@FATIGUERATING", SqlDbType.NVarChar).Value = FATIGUERATING;
                    cmd.Parameters.Add("@SORENESSRATING", SqlDbType.NVarChar).Value = SORENESSRATING;
                    cmd.Parameters.Add("@STRESSRATING", SqlDbType.NVarChar).Value = STRESSRATING;
                    cmd.Parameters.Add("@BODYWEIGHT", SqlDbType.Decimal).Value = BODYWEIGHT;
                    cmd.Parameters.Add("@SLEEPHOURS", SqlDbType.Decimal).Value = SLEEPHOURS;
                    cmd.Parameters.Add("@FAT", SqlDbType.Decimal).Value = FAT;
                    cmd.Parameters.Add("@RESTINGHR", SqlDbType.Decimal).Value = RESTINGHR;
                    cmd.Parameters.Add("@RESTINGBPMAX", SqlDbType.Decimal).Value = RESTINGBPMAX;
                    cmd.Parameters.Add("@RESTINGBPMIN", SqlDbType.Decimal).Value = RESTINGBPMIN;
                    cmd.Parameters.Add("@URINECOLOUR", SqlDbType.NVarChar).Value = URINECOLOUR;
                    conn.Open();
                    var ds = new DataSet();
                    sda.Fill(ds);
                    var WellnessRating = new WellnessRating();
                    // Unlike the insert, there are only two outcomes here: PSUCCESS, or anything
                    // else reported as "Failed".
                    if (ds.Tables[0].Rows[0]["ERRORSTATUS"].ToString() == "PSUCCESS")
                    {
                        WellnessRating.Status = true;
                        WellnessRating.Message = "Success";
                    }
                    else
                    {
                        WellnessRating.Status = false;
                        WellnessRating.Message = "Failed";
                    }
                    return CommonUtils.WriteJson(WellnessRating);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the wellness rows for a player and date as a JSON array. The procedure is
        /// expected to return six tables: table 0 holds the status, table 1 the wellness rows, and
        /// tables 2 to 5 one description row each for sleep, fatigue, soreness and stress.
        /// </summary>
        public Stream MOBILE_FETCH_WORKLOAD_WELLNESS(string PLAYERCODE, string WORKLOADDATE)
        {
            var MobileWellness = new List<WellnesByPlayer>();
            try
            {

                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    var cmd = new SqlCommand("SP_AND_FETCH_WORKLOAD_WELLNESS_BYPLAYERNAME", conn);
                    var sda = new SqlDataAdapter(cmd);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@PLAYERCODE", SqlDbType.NVarChar).Value = PLAYERCODE;
                    // WORKLOADDATE is bound as NVarChar here, so the string reaches the procedure
                    // as text, unlike the SmallDateTime binding in the insert and update.
                    cmd.Parameters.Add("@WORKLOADDATE", SqlDbType.NVarChar).Value = WORKLOADDATE;
                    conn.Open();
                    var ds = new DataSet();
                    sda.Fill(ds);
                    // This instance is replaced at the start of every loop pass and is never added
                    // to the list.
                    var WellnesByPlayer = new WellnesByPlayer();
                    // The && checks short-circuit left to right, so a non-PSUCCESS status skips
                    // the checks on the later tables. If the status fails or any of tables 1 to 5
                    // is empty, nothing is added and an empty JSON array is returned.
                    if (ds.Tables[0].Rows[0]["ERRORSTATUS"].ToString() == "PSUCCESS" && ds.Tables[1].Rows.Count > 0 && ds.Tables[2].Rows.Count > 0 && ds.Tables[3].Rows.Count > 0 && ds.Tables[4].Rows.Count > 0 && ds.Tables[5].Rows.Count > 0)
                    {
                        // Only the first character of each description is parsed as an integer.
                        // For example, descriptions starting "4", "3", "2" and "5" give TotalCount
                        // 4+3+2+5 = 14. A description starting "10" contributes 1. A non-digit
                        // first character throws FormatException, and an empty description makes
                        // Substring throw.
                        var XX = Convert.ToInt32(ds.Tables[2].Rows[0]["METASUBCODEDESCRIPTION"].ToString().Substring(0, 1));
                        var XY = Convert.ToInt32(ds.Tables[3].Rows[0]["METASUBCODEDESCRIPTION"].ToString().Substring(0,1));
                        var XZ = Convert.ToInt32(ds.Tables[4].Rows[0]["METASUBCODEDESCRIPTION"].ToString().Substring(0, 1));
                        var XA = Convert.ToInt32(ds.Tables[5].Rows[0]["METASUBCODEDESCRIPTION"].ToString().Substring(0, 1));
                        var TotalCount = XX + XY + XZ + XA;
                        // Every row of table 1 receives the same four descriptions and the same
                        // TotalCount, taken from the first rows of tables 2 to 5, whatever that
                        // row's own rating columns hold.
                        foreach (DataRow Row in ds.Tables[1].Rows)
                        {
                            // A fresh object for each row keeps the list entries from sharing one
                            // instance; reusing the outer object would leave every entry holding
                            // the last row's values.
                            WellnesByPlayer = new WellnesByPlayer();
                            WellnesByPlayer.ClientCode = Row["CLIENTCODE"].ToString();
                            WellnesByPlayer.WorkLoadCode = Row["WORKLOADCODE"].ToString();
                            // The stored date is converted to DateTime and reformatted. In a
                            // custom format string, "/" is replaced by the current culture's date
                            // separator, so the output separator can vary with the server culture.
                            WellnesByPlayer.WorkLoadDate = Convert.ToDateTime(Row["WORKLOADDATE"]).ToString("dd/MM/yyyy");
                            WellnesByPlayer.PlayerCode = Row["PLAYERCODE"].ToString();
                            WellnesByPlayer.SleepRating = Row["SLEEPRATING"].ToString();
                            WellnesByPlayer.BodyWeight = Row["BODYWEIGHT"].ToString();
                            WellnesByPlayer.SleepHours = Row["SLEEPHOURS"].ToString();
                            WellnesByPlayer.Fat = Row["FAT"].ToString();
                            WellnesByPlayer.RestingGHR = Row["RESTINGHR"].ToString();
                            WellnesByPlayer.RestingBPMAX = Row["RESTINGBPMAX"].ToString();
                            WellnesByPlayer.RestingBPMIN = Row["RESTINGBPMIN"].ToString();
                            WellnesByPlayer.URINECOLOUR = Row["URINECOLOUR"].ToString();
                            // Each score is paired with its description from the matching table: 2
                            // for sleep, 3 for fatigue, 4 for soreness and 5 for stress.
                            WellnesByPlayer.SleepRatingDescription = ds.Tables[2].Rows[0]["METASUBCODEDESCRIPTION"].ToString();
                            WellnesByPlayer.FatigueRating = Row["FATIGUERATING"].ToString();
                            WellnesByPlayer.FatigueRatingDescription = ds.Tables[3].Rows[0]["METASUBCODEDESCRIPTION"].ToString();
                            WellnesByPlayer.SoreNessRating = Row["SORENESSRATING"].ToString();
                            WellnesByPlayer.SoreNessRatingDescription = ds.Tables[4].Rows[0]["METASUBCODEDESCRIPTION"].ToString();
                            WellnesByPlayer.StreeRating = Row["STRESSRATING"].ToString();
                            WellnesByPlayer.StressRatingDescription = ds.Tables[5].Rows[0]["METASUBCODEDESCRIPTION"].ToString();
                            WellnesByPlayer.TotalCount = TotalCount;
                            MobileWellness.Add(WellnesByPlayer);
                        }
                    }
                    // The serialized list is the only payload; the status text itself is not
                    // returned, so a caller sees failure only as an empty array.
                    return CommonUtils.WriteJson(MobileWellness);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Builds chart data for one player. It returns a WLMWellNess whose WellnessChart list has
        /// one entry per row of the first result table. TYPE is passed straight through to the
        /// procedure, which shapes the rows.
        /// </summary>
        public Stream MOBILE_FETCH_WORKLOAD_WELLNESSCHART(string PLAYERCODE, string WORKLOADDATE, string TYPE)
        {
            // Both objects are created before the try so the return after the using block always
            // has a non-null chart list to serialize.
            var WLMWellNess = new WLMWellNess();
            var Wellness = new List<WellnesByPlayer>();
            try
            {
                using (var conn = new SqlConnection(Connectionstring))
                {
                    var cmd = new SqlCommand("MOBILE_WORKLOAD_WELLNESS_BYPLAYERNAMECHART", conn);
                    var sda = new SqlDataAdapter(cmd);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@PLAYERCODE", SqlDbType.NVarChar).Value = PLAYERCODE;
                    cmd.Parameters.Add("@WORKLOADDATE", SqlDbType.NVarChar).Value = WORKLOADDATE;
                    cmd.Parameters.Add("@TYPE", SqlDbType.NVarChar).Value = TYPE;
                    conn.Open();
                    var ds = new DataSet();
                    sda.Fill(ds);
                    // An empty table skips the loop, so WellnessChart is an empty list, not null.
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        foreach (DataRow dr in ds.Tables[0].Rows)
                        {
                            var wellness = new WellnesByPlayer();
                            wellness.SleepRating = dr["SLEEPRATING"].ToString();
                            wellness.URINECOLOUR = dr["URINECOLOUR"].ToString();
                            wellness.FatigueRating = dr["FATIGUERATING"].ToString();
                            wellness.SoreNessRating = dr["SORENESSRATING"].ToString();
                            wellness.StreeRating = dr["STRESSRATING"].ToString();
                            // WorkLoadDate carries the procedure's XDESC label text unchanged, not
                            // a formatted date.
                            wellness.WorkLoadDate = dr["XDESC"].ToString();
                            // TotalCount adds all five scores, including URINECOLOUR, unlike the
                            // fetch method's four description digits. For example, sleep 3, urine
                            // 2, fatigue 4, soreness 3 and stress 1 give 13. A DBNull in any
                            // column makes Convert.ToInt32 throw. A decimal value is rounded to
                            // the nearest even integer, so 2.5 becomes 2.
                            wellness.TotalCount = (Convert.ToInt32(dr["SLEEPRATING"]) + Convert.ToInt32(dr["URINECOLOUR"]) + Convert.ToInt32(dr["FATIGUERATING"]) + Convert.ToInt32(dr["SORENESSRATING"]) + Convert.ToInt32(dr["STRESSRATING"]));
                            Wellness.Add(wellness);
                        }
                    }
                    WLMWellNess.WellnessChart = Wellness;
                }
            }
            catch (Exception ex)
            {
                // Exceptions propagate to the caller; no partial chart is returned.
                throw ex;
            }
            // Serialization happens after the using block ends, so the connection is already
            // closed while the JSON is written.
            return CommonUtils.WriteJson(WLMWellNess);
        }

        /// <summary>
        /// Team variant of the chart: the same score mapping and five-score total, with each row
        /// also carrying the player's code and name so the team's rows can be told apart.
        /// </summary>
        public Stream MOBILE_FETCH_WORKLOAD_WELLNESSCHART_TEAM(string TEAMCODE, string WORKLOADDATE, string TYPE)
        {
            var WLMWellNess = new WLMWellNess();
            var Wellness = new List<WellnesByPlayer>();
            try
            {
                using (var conn = new SqlConnection(Connectionstring))
                {
                    var cmd = new SqlCommand("MOBILE_WORKLOAD_WELLNESS_BYTEAM", conn);
                    var sda = new SqlDataAdapter(cmd);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@TEAMCODE", SqlDbType.NVarChar).Value = TEAMCODE;
                    // Here WORKLOADDATE is bound as DateTime, so a string that cannot be converted
                    // throws when Fill executes the command.
                    cmd.Parameters.Add("@WORKLOADDATE", SqlDbType.DateTime).Value = WORKLOADDATE;
                    cmd.Parameters.Add("@TYPE", SqlDbType.NVarChar).Value = TYPE;
                    conn.Open();
                    var ds = new DataSet();
                    sda.Fill(ds);
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        foreach (DataRow dr in ds.Tables[0].Rows)
                        {
                            var wellness = new WellnesByPlayer();
                            wellness.SleepRating = dr["SLEEPRATING"].ToString();
                            wellness.URINECOLOUR = dr["URINECOLOUR"].ToString();
                            wellness.FatigueRating = dr["FATIGUERATING"].ToString();
                            wellness.SoreNessRating = dr["SORENESSRATING"].ToString();
                            wellness.StreeRating = dr["STRESSRATING"].ToString();
                            // The row label comes from the DATES column in this procedure, not
                            // from XDESC.
                            wellness.WorkLoadDate = dr["DATES"].ToString();
                            wellness.PlayerCode = dr["PLAYERCODE"].ToString();
                            wellness.PlayerName = dr["PLAYERNAME"].ToString();
                            // Same five-column sum as the single-player chart; for example, scores
                            // 1, 1, 2, 2 and 3 give 9.
                            wellness.TotalCount = (Convert.ToInt32(dr["SLEEPRATING"]) + Convert.ToInt32(dr["URINECOLOUR"]) + Convert.ToInt32(dr["FATIGUERATING"]) + Convert.ToInt32(dr["SORENESSRATING"]) + Convert.ToInt32(dr["STRESSRATING"]));
                            Wellness.Add(wellness);
                        }
                    }
                    WLMWellNess.WellnessChart = Wellness;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return CommonUtils.WriteJson(WLMWellNess);
        }

        /// <summary>
        /// Inserts one food diary entry per item in FOODLIST. Each call repeats the shared header
        /// fields (client, player, date, times, meal, location, creator) and sends that item's food
        /// and quantity. Errors are caught and returned as JSON with STATUS false and the exception
        /// message, instead of being thrown.
        /// </summary>
        public Stream MOBILE_INSERT_FOOD_DIARY(DataContract.FoodDiary Pram)
        {
            var foodDetails = new DataContract.FoodDiaryDetails();
            try
            {
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    // ds holds the result of the most recent call; after the loop, it alone drives
                    // the response.
                    var ds = new DataSet();
                    // With an empty FOODLIST the loop does not run and ds has no tables, so
                    // reading Tables[1] below throws and the catch returns STATUS false. A null
                    // FOODLIST ends in the same catch.
                    for (int i = 0; i < Pram.FOODLIST.Count; i++)
                    {
                        // A new command is built for each item so its parameter collection holds
                        // only that item's values.
                        var cmd = new SqlCommand("SELNORIX_INSERT_FOODDIARY", conn);
                        var sda = new SqlDataAdapter(cmd);
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Pram.CLIENTCODE;
                        cmd.Parameters.Add("@PLAYERCODE", SqlDbType.NVarChar).Value = Pram.PLAYERCODE;
                        cmd.Parameters.Add("@DATE", SqlDbType.Date ).Value = Pram.DATE;
                        cmd.Parameters.Add("@STARTTIME", SqlDbType.NVarChar).Value = Pram.STARTTIME;
                        cmd.Parameters.Add("@ENDTIME", SqlDbType.NVarChar).Value = Pram.ENDTIME;
                        cmd.Parameters.Add("@MEAL", SqlDbType.NVarChar).Value = Pram.MEALCODE;
                        cmd.Parameters.Add("@FOOD", SqlDbType.NVarChar).Value = Pram.FOODLIST[i].FOOD;
                        cmd.Parameters.Add("@FOODQUANTITY", SqlDbType.NVarChar).Value = Pram.FOODLIST[i].FOODQUANTITY;
                        cmd.Parameters.Add("@LOCATION", SqlDbType.NVarChar).Value = Pram.LOCATION;
                        cmd.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = Pram.CREATEDBY;
                        // The connection is opened before each Fill and closed after it. Calling
                        // Open on an already open SqlConnection throws InvalidOperationException,
                        // so the next pass could not open it otherwise.
                        conn.Open();
                        ds = new DataSet();
                        sda.Fill(ds);
                        conn.Close();
                        // The wellness methods expect "PSUCCESS", but this procedure's success
                        // code is "SUCCESS". Breaking here leaves the failing call's DataSet in
                        // ds, so its status and message are what the caller receives. Items sent
                        // before the failure were already executed by their own calls.
                        if (!ds.Tables[0].Rows[0]["ERRORSTATUS"].ToString().Equals("SUCCESS")) break;
                    }
                    // The rows come from table 1 of the last call only. For example, with three
                    // items that all succeed, the response lists whatever the third call returned.
                    var newList = new List<DataContract.FoodDiary>();
                    for (int j = 0; j < ds.Tables[1].Rows.Count; j++)
                    {
                        var foodDiary = new DataContract.FoodDiary();
                        var FoodDetails = new DataContract.FoodDetails();
                        foodDiary.DATE = ds.Tables[1].Rows[j]["DATE"].ToString();
                        foodDiary.STARTTIME = ds.Tables[1].Rows[j]["STARTTIME"].ToString();
                        foodDiary.ENDTIME = ds.Tables[1].Rows[j]["ENDTIME"].ToString();
                        foodDiary.MEALCODE = ds.Tables[1].Rows[j]["MEALCODE"].ToString();
                        foodDiary.MEALNAME = ds.Tables[1].Rows[j]["MEALNAME"].ToString();
                        FoodDetails.FOOD = ds.Tables[1].Rows[j]["FOOD"].ToString();
                        FoodDetails.FOODQUANTITY = ds.Tables[1].Rows[j]["FOODQUANTITY"].ToString();
                        foodDiary.LOCATION = ds.Tables[1].Rows[j]["LOCATION"].ToString();
                        foodDiary.FOODDIARYCODE = ds.Tables[1].Rows[j]["FOODDIARYCODE"].ToString();
                        // Each row becomes its own FoodDiary wrapping a single FoodDetails. Rows
                        // are not grouped by FOODDIARYCODE, so two foods under one code come back
                        // as two entries.
                        foodDiary.FOODLIST = new List<DataContract.FoodDetails> { FoodDetails };
                        newList.Add(foodDiary);
                    }
                    foodDetails.FOODDIARYS = newList;
                    // STATUS and MESSAGE reflect only the last call executed: the final item, or
                    // the item that broke the loop.
                    foodDetails.STATUS = ds.Tables[0].Rows[0]["ERRORSTATUS"].ToString().Equals("SUCCESS") ? true : false;
                    foodDetails.MESSAGE = ds.Tables[0].Rows[0]["MESSAGE"].ToString();
                    return CommonUtils.WriteJson(foodDetails);
                }
            }
            catch (Exception ex)
            {
                // Any failure, including missing tables or rows, is reported here with the
                // exception text as MESSAGE.
                foodDetails.STATUS = false;
                foodDetails.MESSAGE = ex.Message;
                return CommonUtils.WriteJson(foodDetails);
            }
        }

        /// <summary>
        /// Updates a food diary entry. With items, it makes one call per item and sends a running
        /// COUNT. With an empty FOODLIST, it makes a single call with empty food fields. Errors are
        /// caught and returned as JSON with STATUS false, as in the insert.
        /// </summary>
        public Stream MOBILE_UPDATE_FOOD_DIARY(DataContract.FoodDiary Pram)
        {
            var foodDetails = new DataContract.FoodDiaryDetails();
            try
            {
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    var ds = new DataSet();
                    // count is the number of items already sent successfully, passed with each
                    // call. The first item gets 0, the second 1, and so on.
                    int count = 0;
                    if (Pram.FOODLIST.Count > 0)
                    {
                        for (int i = 0; i < Pram.FOODLIST.Count; i++)
                        {
                            // A fresh command for each item keeps the parameter collection from
                            // piling up across passes.
                            var cmd = new SqlCommand("SELNORIX_UPDATE_FOOD_DIARY", conn);
                            var sda = new SqlDataAdapter(cmd);
                            cmd.CommandType = CommandType.StoredProcedure;
                            cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Pram.CLIENTCODE;
                            cmd.Parameters.Add("@PLAYERCODE", SqlDbType.NVarChar).Value = Pram.PLAYERCODE;
                            cmd.Parameters.Add("@FOODDIARYCODE", SqlDbType.NVarChar).Value = Pram.FOODDIARYCODE;
                            cmd.Parameters.Add("@DATE", SqlDbType.Date).Value = Pram.DATE;
                            cmd.Parameters.Add("@STARTTIME", SqlDbType.NVarChar).Value = Pram.STARTTIME;
                            cmd.Parameters.Add("@ENDTIME", SqlDbType.NVarChar).Value = Pram.ENDTIME;
                            cmd.Parameters.Add("@MEAL", SqlDbType.NVarChar).Value = Pram.MEALCODE;
                            cmd.Parameters.Add("@FOOD", SqlDbType.NVarChar).Value = Pram.FOODLIST[i].FOOD;
                            cmd.Parameters.Add("@FOODQUANTITY", SqlDbType.NVarChar).Value = Pram.FOODLIST[i].FOODQUANTITY;
                            cmd.Parameters.Add("@LOCATION", SqlDbType.NVarChar).Value = Pram.LOCATION;
                            cmd.Parameters.Add("@MODIFIEDBY", SqlDbType.NVarChar).Value = Pram.MODIFIEDBY;
                            // The int count is bound as NVarChar, so it reaches the procedure in
                            // its string form, for example "2".
                            cmd.Parameters.Add("@COUNT", SqlDbType.NVarChar).Value = count;
                            // Open and close wrap each call for the same reason as in the insert:
                            // the next pass's Open would throw on an already open connection.
                            conn.Open();
                            ds = new DataSet();
                            sda.Fill(ds);
                            conn.Close();
                            if (!ds.Tables[0].Rows[0]["ERRORSTATUS"].ToString().Equals("SUCCESS")) break;
                            // count advances only after a success. For example, with three items
                            // where the second fails, the calls send COUNT 0 and then 1, and the
                            // loop stops.
                            count++;
                        }
                        // As in the insert, the response lists table 1 of the last call made, one
                        // entry per row.
                        var newList = new List<DataContract.FoodDiary>();
                        for (int j = 0; j < ds.Tables[1].Rows.Count; j++)
                        {
                            var foodDiary = new DataContract.FoodDiary();
                            var FoodDetails = new DataContract.FoodDetails();
                            foodDiary.DATE = ds.Tables[1].Rows[j]["DATE"].ToString();
                            foodDiary.STARTTIME = ds.Tables[1].Rows[j]["STARTTIME"].ToString();
                            foodDiary.ENDTIME = ds.Tables[1].Rows[j]["ENDTIME"].ToString();
                            foodDiary.MEALCODE = ds.Tables[1].Rows[j]["MEALCODE"].ToString();
                            foodDiary.MEALNAME = ds.Tables[1].Rows[j]["MEALNAME"].ToString();
                            // Here FOOD and FOODQUANTITY are set directly on the FoodDiary, and no
                            // FOODLIST is assigned. This differs from the shape the insert
                            // returns.
                            foodDiary.FOOD = ds.Tables[1].Rows[j]["FOOD"].ToString();
                            foodDiary.FOODQUANTITY = ds.Tables[1].Rows[j]["FOODQUANTITY"].ToString();
                            foodDiary.LOCATION = ds.Tables[1].Rows[j]["LOCATION"].ToString();
                            foodDiary.FOODDIARYCODE = ds.Tables[1].Rows[j]["FOODDIARYCODE"].ToString();
                            newList.Add(foodDiary);
                        }
                        foodDetails.FOODDIARYS = newList;
                        foodDetails.STATUS = ds.Tables[0].Rows[0]["ERRORSTATUS"].ToString().Equals("SUCCESS") ? true : false;
                        foodDetails.MESSAGE = ds.Tables[0].Rows[0]["MESSAGE"].ToString();
                    }
                    else
                    {
                        // Empty-list branch: newList stays empty, so FOODDIARYS is returned as an
                        // empty list along with the single call's status and message.
                        var newList = new List<DataContract.FoodDiary>();
                        var cmd = new SqlCommand("SELNORIX_UPDATE_FOOD_DIARY", conn);
                        var sda = new SqlDataAdapter(cmd);
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Pram.CLIENTCODE;
                        cmd.Parameters.Add("@PLAYERCODE", SqlDbType.NVarChar).Value = Pram.PLAYERCODE;
                        cmd.Parameters.Add("@FOODDIARYCODE", SqlDbType.NVarChar).Value = Pram.FOODDIARYCODE;
                        cmd.Parameters.Add("@DATE", SqlDbType.Date).Value = Pram.DATE;
                        cmd.Parameters.Add("@STARTTIME", SqlDbType.NVarChar).Value = Pram.STARTTIME;
                        cmd.Parameters.Add("@ENDTIME", SqlDbType.NVarChar).Value = Pram.ENDTIME;
                        cmd.Parameters.Add("@MEAL", SqlDbType.NVarChar).Value = Pram.MEALCODE;
                        // Empty strings are sent for the food fields because there is no item to
                        // take them from. COUNT is still 0.
                        cmd.Parameters.Add("@FOOD", SqlDbType.NVarChar).Value = "";
                        cmd.Parameters.Add("@FOODQUANTITY", SqlDbType.NVarChar).Value = "";
                        cmd.Parameters.Add("@LOCATION", SqlDbType.NVarChar).Value = Pram.LOCATION;
                        cmd.Parameters.Add("@MODIFIEDBY", SqlDbType.NVarChar).Value = Pram.MODIFIEDBY;
                        cmd.Parameters.Add("@COUNT", SqlDbType.NVarChar).Value = count;
                        conn.Open();
                        // This fills the empty DataSet created before the branch, so the
                        // procedure's tables start at Tables[0] as the lines below expect.
                        sda.Fill(ds);
                        conn.Close();
                        foodDetails.FOODDIARYS = newList;
                        foodDetails.STATUS = ds.Tables[0].Rows[0]["ERRORSTATUS"].ToString().Equals("SUCCESS") ? true : false;
                        foodDetails.MESSAGE = ds.Tables[0].Rows[0]["MESSAGE"].ToString();
                    }
                    // Both branches reach this return with STATUS and MESSAGE taken from the last
                    // call's first table.
                    return CommonUtils.WriteJson(foodDetails);
                }
            }
            catch (Exception ex)
            {
                // The catch turns any exception into a failed JSON response, so callers of this
                // method never receive a thrown exception from it.
                foodDetails.STATUS = false;
                foodDetails.MESSAGE = ex.Message;
                return CommonUtils.WriteJson(foodDetails);
            }
        }
    }
}
