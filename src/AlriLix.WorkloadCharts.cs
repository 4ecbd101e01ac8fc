/*
 * Reads illness records and training-workload figures for a client from SQL Server stored
 * procedures and returns them as JSON streams. Each public method follows the same path: it builds
 * an empty result container with its lists already created, opens its own connection and fills a
 * DataSet from one procedure. It then copies each row's columns into data-contract objects as
 * strings and passes the container to CommonUtils.WriteJson. The methods share no state beyond the
 * Connectionstring member. Some methods reformat dates with ToShortDateString and others pass them
 * as raw text, and numeric workload columns are rounded to whole numbers or two decimals before
 * becoming strings. Except in FETCHWORKLOADSINGLEREPORT, which rethrows, a failure ends row
 * copying and the method still returns whatever had been gathered.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.IO;
using System.Runtime.Serialization.Json;
using ALRILIX.DataContract;

namespace ALRILIX
{
    public partial class AlriLix : IAlriLix
    {
        /// <summary>
        /// Returns one IllnessReport per row of the procedure's first result table for
        /// Pram.Clientcode. Status and Message are assigned only when every row was copied. If
        /// anything throws, the empty catch lets the method return the container with those two
        /// left as constructed and the list holding only the rows copied so far.
        /// </summary>
        public System.IO.Stream FETCHILLNESSREPORT(ALRILIX.DataContract.IllnessReport Pram)
        {
            IllnessReport_DC objReport = new IllnessReport_DC();
            objReport.lstillnessReport = new List<IllnessReport>();
            try
            {
                using (SqlConnection cun = new SqlConnection(Connectionstring))
                {
                    SqlCommand cmd = new SqlCommand("SELNORIX_ILLNESSREPORT_FETCH", cun);
                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    // The connection is opened before Fill, so Fill uses it as is and leaves it
                    // open. The explicit Close below releases it before the rows are mapped, and
                    // the using block still disposes it if an exception skips Close.
                    cun.Open();
                    // Pram must not be null: reading Pram.Clientcode on null throws
                    // NullReferenceException inside the try, and the method then returns an empty
                    // list.
                    cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Pram.Clientcode;
                    // The command type must be set before Fill runs; the parameters added above
                    // are sent because the adapter holds this same command object.
                    cmd.CommandType = CommandType.StoredProcedure;
                    DataSet ds = new DataSet();
                    da.Fill(ds);
                    cun.Close();
                    if (ds != null)
                    {
                        // Only the first result table is read, and any further tables are ignored.
                        // DataRow values go through ToString, so a database NULL becomes an empty
                        // string rather than null.
                        foreach (DataRow dr in ds.Tables[0].Rows)
                        {
                            IllnessReport obj = new IllnessReport();
                            DateTime datedt;
                            obj.Clientcode = dr["CLIENTCODE"].ToString();
                            obj.Illnesscode = dr["ILLNESSCODE"].ToString();
                            obj.Gamecode = dr["GAMECODE"].ToString();
                            obj.Teamcode = dr["TEAMCODE"].ToString();
                            obj.Playercode = dr["PLAYERCODE"].ToString();
                            // DATEONSET is turned to text, parsed back with the current culture,
                            // then shown in that culture's short date pattern with the time part
                            // dropped. A NULL onset gives an empty string, which makes
                            // Convert.ToDateTime throw FormatException; this stops the loop and
                            // leaves the remaining rows out.
                            datedt = Convert.ToDateTime(dr["DATEONSET"].ToString());
                            obj.Dateonset = datedt.ToShortDateString();
                            obj.Illnessname = dr["ILLNESSNAME"].ToString();
                            obj.Chiefcompliant = dr["CHIEFCOMPLIANT"].ToString();
                            obj.Affectedsystemcode = dr["AFFECTEDSYSTEMCODE"].ToString();
                            obj.Mainsymptomcode = dr["MAINSYMPTOMCODE"].ToString();
                            obj.Causeofillness = dr["CAUSEOFILLNESS"].ToString();
                            obj.Expertopiniontaken = dr["EXPERTOPINIONTAKEN"].ToString();
                            obj.Xrays = dr["XRAYS"].ToString();
                            obj.Ctscans = dr["CTSCANS"].ToString();
                            obj.Mriscans = dr["MRISCANS"].ToString();
                            obj.Bloodtest = dr["BLOODTEST"].ToString();
                            // Unlike DATEONSET, the recovery date and the audit columns are passed
                            // through as raw text, so their format follows the value's default
                            // string form rather than the short date pattern.
                            obj.Expecteddateofrecovery = dr["EXPECTEDDATEOFRECOVERY"].ToString();
                            obj.Createdby = dr["CREATEDBY"].ToString();
                            obj.Createddate = dr["CREATEDDATE"].ToString();
                            obj.Modifiedby = dr["MODIFIEDBY"].ToString();
                            obj.Modifieddate = dr["MODIFIEDDATE"].ToString();
                            obj.PlayerName = dr["PLAYERNAME"].ToString();
                            obj.MultiIllness = dr["MULTIILLNESS"].ToString();
                            objReport.lstillnessReport.Add(obj);
                        }
                        // Reached only when the loop finished without throwing.
                        objReport.Status = true;
                        objReport.Message = "Success";
                    }
                }
            }
            catch (Exception)
            {
            }
            // WriteJson runs outside the try, so it serializes the container whether or not the
            // query succeeded.
            return CommonUtils.WriteJson(objReport);
        }

        /// <summary>
        /// Same flow as FETCHILLNESSREPORT, but the client and illness codes arrive as separate
        /// strings and a details procedure is used, whose rows also carry TEAMNAME and ASSESSOR.
        /// </summary>
        public System.IO.Stream FETCHILLNESSREPORTDETAILS(string Clientcode, string Illnesscode)
        {
            IllnessReport_DC objReport = new IllnessReport_DC();
            objReport.lstillnessReport = new List<IllnessReport>();
            try
            {
                using (SqlConnection cun = new SqlConnection(Connectionstring))
                {
                    SqlCommand cmd = new SqlCommand("SELNORIX_ILLNESSREPORTDETAILS_FETCH", cun);
                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    cun.Open();
                    cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Clientcode;
                    cmd.Parameters.Add("@ILLNESSCODE", SqlDbType.NVarChar).Value = Illnesscode;
                    cmd.CommandType = CommandType.StoredProcedure;
                    DataSet ds = new DataSet();
                    da.Fill(ds);
                    cun.Close();
                    if (ds != null)
                    {
                        foreach (DataRow dr in ds.Tables[0].Rows)
                        {
                            IllnessReport obj = new IllnessReport();
                            obj.Clientcode = dr["CLIENTCODE"].ToString();
                            obj.Illnesscode = dr["ILLNESSCODE"].ToString();
                            // DATEONSET is copied as raw text without parsing, so a NULL onset
                            // gives an empty string instead of an exception, and the value keeps
                            // whatever time part its ToString produces.
                            obj.Dateonset = dr["DATEONSET"].ToString();
                            obj.Illnessname = dr["ILLNESSNAME"].ToString();
                            obj.Chiefcompliant = dr["CHIEFCOMPLIANT"].ToString();
                            obj.Affectedsystemcode = dr["AFFECTEDSYSTEMCODE"].ToString();
                            obj.Mainsymptomcode = dr["MAINSYMPTOMCODE"].ToString();
                            obj.Causeofillness = dr["CAUSEOFILLNESS"].ToString();
                            obj.Expertopiniontaken = dr["EXPERTOPINIONTAKEN"].ToString();
                            obj.Xrays = dr["XRAYS"].ToString();
                            obj.Ctscans = dr["CTSCANS"].ToString();
                            obj.Mriscans = dr["MRISCANS"].ToString();
                            obj.Bloodtest = dr["BLOODTEST"].ToString();
                            obj.Expecteddateofrecovery = dr["EXPECTEDDATEOFRECOVERY"].ToString();
                            obj.PlayerName = dr["PLAYERNAME"].ToString();
                            obj.TeamName = dr["TEAMNAME"].ToString();
                            obj.Assessor = dr["ASSESSOR"].ToString();
                            obj.Createdby = dr["CREATEDBY"].ToString();
                            obj.Createddate = dr["CREATEDDATE"].ToString();
                            obj.Modifiedby = dr["MODIFIEDBY"].ToString();
                            obj.Modifieddate = dr["MODIFIEDDATE"].ToString();
                            objReport.lstillnessReport.Add(obj);
                        }
                        objReport.Status = true;
                        objReport.Message = "Success";
                    }
                }
            }
            catch (Exception)
            {
            }
            return CommonUtils.WriteJson(objReport);
        }

        /// <summary>
        /// Reads a multi-illness record. Table 0 holds the illness rows, and tables 1 and 2 hold
        /// the main symptoms and the causes, which come back as separate lists. As in the other
        /// illness methods, errors are discarded and the JSON still holds the lists built so far.
        /// </summary>
        public System.IO.Stream FETCHMULTIILLNESSREPORTDETAILS(ALRILIX.DataContract.MultiIllness_DC Pram)
        {
            IllnessReport_DC objReport = new IllnessReport_DC();
            objReport.lstillnessReport = new List<IllnessReport>();
            objReport.lstMultiIllness = new List<MultiIllness_DC>();
            // Symptoms and causes get their own lists so that they can be filled from the second
            // and third result tables independently of the illness rows.
            objReport.lstllnessMainSymptoms = new List<MultiIllnessMainSymptoms>();
            objReport.lstIllnessCauseOfIllness = new List<MultiIllnessCauseOfIllness>();
            try
            {
                using (SqlConnection cun = new SqlConnection(Connectionstring))
                {
                    SqlCommand cmd = new SqlCommand("SELNORIX_MULTIILLNESSREPORTDETAILS_FETCH", cun);
                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    cun.Open();
                    cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Pram.Clientcode;
                    cmd.Parameters.Add("@ILLNESSCODE", SqlDbType.NVarChar).Value = Pram.Illnesscode;
                    cmd.CommandType = CommandType.StoredProcedure;
                    DataSet ds = new DataSet();
                    da.Fill(ds);
                    cun.Close();
                    if (ds != null)
                    {
                        foreach (DataRow dr in ds.Tables[0].Rows)
                        {
                            IllnessReport obj = new IllnessReport();
                            obj.Clientcode = dr["CLIENTCODE"].ToString();
                            obj.Illnesscode = dr["ILLNESSCODE"].ToString();
                            // DATEONSET must parse. A NULL throws here before tables 1 and 2 are
                            // read, so the symptom and cause lists stay empty.
                            obj.Dateonset = Convert.ToDateTime(dr["DATEONSET"].ToString()).ToShortDateString();
                            obj.Illnessname = dr["ILLNESSNAME"].ToString();
                            obj.Chiefcompliant = dr["CHIEFCOMPLIANT"].ToString();
                            obj.Affectedsystemcode = dr["AFFECTEDSYSTEMCODE"].ToString();
                            obj.Expertopiniontaken = dr["EXPERTOPINIONTAKEN"].ToString();
                            obj.Xrays = dr["XRAYS"].ToString();
                            obj.Ctscans = dr["CTSCANS"].ToString();
                            obj.Mriscans = dr["MRISCANS"].ToString();
                            obj.Bloodtest = dr["BLOODTEST"].ToString();
                            // The recovery date is optional: an empty value, including a database
                            // NULL, stays empty, and anything else is parsed with the current
                            // culture and shortened to a date.
                            obj.Expecteddateofrecovery = string.IsNullOrEmpty(dr["EXPECTEDDATEOFRECOVERY"].ToString()) ? "" : Convert.ToDateTime(dr["EXPECTEDDATEOFRECOVERY"].ToString()).ToShortDateString();
                            obj.PlayerName = dr["PLAYERNAME"].ToString();
                            obj.TeamName = dr["TEAMNAME"].ToString();
                            obj.Assessor = dr["ASSESSOR"].ToString();
                            obj.Createdby = dr["CREATEDBY"].ToString();
                            obj.Createddate = dr["CREATEDDATE"].ToString();
                            obj.Modifiedby = dr["MODIFIEDBY"].ToString();
                            obj.Modifieddate = dr["MODIFIEDDATE"].ToString();
                            obj.MultiIllness = dr["MULTIILLNESS"].ToString();
                            objReport.lstillnessReport.Add(obj);

                        }
                        // i counts the rows seen so far, so that the last symptom can be told
                        // apart from the others.
                        int i = 0;
                        foreach (DataRow dr in ds.Tables[1].Rows)
                        {
                            i++;
                            MultiIllnessMainSymptoms obj = new MultiIllnessMainSymptoms();
                            // Every symptom except the last gets a trailing " /", so the client
                            // can join the list into one line. With rows A, B and C the entries
                            // become "A /", "B /" and "C". The counter and row count are compared
                            // as strings, which match exactly when the numbers are equal.
                            obj.MainSymptoms = dr["MAINSYMPTOMS"].ToString() + (ds.Tables[1].Rows.Count.ToString() == i.ToString() ? "" : " /");
                            objReport.lstllnessMainSymptoms.Add(obj);
                        }
                        int j = 0;
                        foreach (DataRow dr in ds.Tables[2].Rows)
                        {
                            j++;
                            MultiIllnessCauseOfIllness obj = new MultiIllnessCauseOfIllness();
                            // Same separator rule for causes, with j counting rows of the third
                            // table; a single cause gets no separator.
                            obj.CauseOfIllness = dr["CAUSEOFILLNESS"].ToString() + (ds.Tables[2].Rows.Count.ToString() == j.ToString() ? "" : " /");
                            objReport.lstIllnessCauseOfIllness.Add(obj);
                        }
                        objReport.Status = true;
                        objReport.Message = "Success";
                    }
                }
            }
            catch (Exception)
            {
            }
            return CommonUtils.WriteJson(objReport);
        }

        /// <summary>
        /// Calls the same procedure as FETCHMULTIILLNESSREPORTDETAILS but takes symptoms and causes
        /// from tables 3 and 4 and adds no separators, so the procedure must return at least five
        /// tables. If fewer come back, indexing Tables[3] throws after the illness rows are copied,
        /// and the result holds those rows but no Status.
        /// </summary>
        public System.IO.Stream FETCHSINGLEILLNESSREPORTDETAILS(ALRILIX.DataContract.MultiIllness_DC Pram)
        {
            IllnessReport_DC objReport = new IllnessReport_DC();
            objReport.lstillnessReport = new List<IllnessReport>();
            objReport.lstMultiIllness = new List<MultiIllness_DC>();
            objReport.lstllnessMainSymptoms = new List<MultiIllnessMainSymptoms>();
            objReport.lstIllnessCauseOfIllness = new List<MultiIllnessCauseOfIllness>();
            try
            {
                using (SqlConnection cun = new SqlConnection(Connectionstring))
                {
                    SqlCommand cmd = new SqlCommand("SELNORIX_MULTIILLNESSREPORTDETAILS_FETCH", cun);
                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    cun.Open();
                    cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Pram.Clientcode;
                    cmd.Parameters.Add("@ILLNESSCODE", SqlDbType.NVarChar).Value = Pram.Illnesscode;
                    cmd.CommandType = CommandType.StoredProcedure;
                    DataSet ds = new DataSet();
                    da.Fill(ds);
                    cun.Close();
                    if (ds != null)
                    {
                        foreach (DataRow dr in ds.Tables[0].Rows)
                        {
                            IllnessReport obj = new IllnessReport();
                            obj.Clientcode = dr["CLIENTCODE"].ToString();
                            obj.Illnesscode = dr["ILLNESSCODE"].ToString();
                            obj.Dateonset = Convert.ToDateTime(dr["DATEONSET"].ToString()).ToShortDateString();
                            obj.Illnessname = dr["ILLNESSNAME"].ToString();
                            obj.Chiefcompliant = dr["CHIEFCOMPLIANT"].ToString();
                            obj.Affectedsystemcode = dr["AFFECTEDSYSTEMCODE"].ToString();
                            obj.Expertopiniontaken = dr["EXPERTOPINIONTAKEN"].ToString();
                            obj.Xrays = dr["XRAYS"].ToString();
                            obj.Ctscans = dr["CTSCANS"].ToString();
                            obj.Mriscans = dr["MRISCANS"].ToString();
                            obj.Bloodtest = dr["BLOODTEST"].ToString();
                            obj.Expecteddateofrecovery = string.IsNullOrEmpty(dr["EXPECTEDDATEOFRECOVERY"].ToString()) ? "" : Convert.ToDateTime(dr["EXPECTEDDATEOFRECOVERY"].ToString()).ToShortDateString();
                            obj.PlayerName = dr["PLAYERNAME"].ToString();
                            obj.TeamName = dr["TEAMNAME"].ToString();
                            obj.Assessor = dr["ASSESSOR"].ToString();
                            obj.Createdby = dr["CREATEDBY"].ToString();
                            obj.Createddate = dr["CREATEDDATE"].ToString();
                            obj.Modifiedby = dr["MODIFIEDBY"].ToString();
                            obj.Modifieddate = dr["MODIFIEDDATE"].ToString();
                            // MultiIllness is not copied here, so it keeps whatever value
                            // IllnessReport starts with.
                            objReport.lstillnessReport.Add(obj);
                        }
                        int i = 0;
                        foreach (DataRow dr in ds.Tables[3].Rows)
                        {
                            i++;
                            MultiIllnessMainSymptoms obj = new MultiIllnessMainSymptoms();
                            // Values are copied as they are; no " /" separator is appended in this
                            // method.
                            obj.MainSymptoms = dr["MAINSYMPTOMS"].ToString();
                            objReport.lstllnessMainSymptoms.Add(obj);
                        }
                        int j = 0;
                        foreach (DataRow dr in ds.Tables[4].Rows)
                        {
                            j++;
                            MultiIllnessCauseOfIllness obj = new MultiIllnessCauseOfIllness();
                            obj.CauseOfIllness = dr["CAUSEOFILLNESS"].ToString();
                            objReport.lstIllnessCauseOfIllness.Add(obj);
                        }
                        objReport.Status = true;
                        objReport.Message = "Success";
                    }
                }
            }
            catch (Exception)
            {
            }
            return CommonUtils.WriteJson(objReport);
        }

        #region **************** Fatigue ****************
        /// <summary>
        /// Builds the single-player workload report. Table 0 yields one daily row per date and
        /// table 1 one row per week, each mapped into its own list. Unlike the other methods here,
        /// its catch rethrows, so a database or conversion error reaches the caller instead of an
        /// empty JSON result; Status and Message are never set.
        /// </summary>
        public System.IO.Stream FETCHWORKLOADSINGLEREPORT(ALRILIX.DataContract.WorkLoadReport Pram)
        {
            WorkLoadReport_DC objReport = new WorkLoadReport_DC();
            objReport.lstSinglePlayerDailyView = new List<WorkLoadReport>();
            objReport.lstSinglePlayerWeeklyView = new List<WorkLoadReport>();

            try
            {
                using (SqlConnection cun = new SqlConnection(Connectionstring))
                {
                    SqlCommand cmd = new SqlCommand("SELNORIX_WORKLOAD_SINGLEPLAYER_REPORT", cun);
                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    cun.Open();
                    cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Pram.Clientcode;
                    cmd.Parameters.Add("@PLAYERCODE", SqlDbType.NVarChar).Value = Pram.PlayerCode;
                    // The date parameters are declared as SqlDbType.Date, so each value must
                    // convert to a date on the client side. FETCHWORKLOADSINGLECHART calls the
                    // same procedure but declares them NVarChar and leaves the conversion to the
                    // server.
                    cmd.Parameters.Add("@FROMDATE", SqlDbType.Date).Value = Pram.FromDate;
                    cmd.Parameters.Add("@TODATE", SqlDbType.Date).Value = Pram.ToDate;
                    cmd.Parameters.Add("@YEARMONTH", SqlDbType.Date).Value = Pram.MonthYear;
                    cmd.CommandType = CommandType.StoredProcedure;
                    DataSet ds = new DataSet();
                    da.Fill(ds);
                    cun.Close();
                    if (ds != null)
                    {
                        foreach (DataRow dr in ds.Tables[0].Rows)
                        {
                            WorkLoadReport obj = new WorkLoadReport();
                            DateTime datedt;
                            decimal decimalval;
                            // WORKLOADDATE has no empty guard, so a NULL date throws. Because this
                            // method rethrows, the whole request then fails rather than returning
                            // partial rows.
                            datedt = Convert.ToDateTime(dr["WORKLOADDATE"].ToString());
                            obj.Date = datedt.ToShortDateString();
                            obj.Day = dr["DAY"].ToString();
                            // An empty wellness rate stays empty. Otherwise it is rounded to two
                            // decimals, half to even, then suffixed with (char)37. For example,
                            // 83.456 becomes "83.46" and 83.345 becomes "83.34", each followed by
                            // that character.
                            obj.WellnessRating = string.IsNullOrEmpty(dr["WELLNESSRATE"].ToString()) ? "" : Convert.ToString(Math.Round(Convert.ToDecimal(dr["WELLNESSRATE"].ToString()), 2)) + (char)37;
                            // A missing total counts as 0. Convert.ToInt32 on a decimal rounds
                            // half to even, so 17.5 gives 18 and 16.5 gives 16, and the result is
                            // sent as whole-number text.
                            decimalval = string.IsNullOrEmpty(dr["TOTWELNESS"].ToString()) ? Convert.ToDecimal(0) : Convert.ToDecimal(dr["TOTWELNESS"].ToString());
                            obj.TotalWellness = Convert.ToInt32(decimalval).ToString();
                            // In the daily view the four rating columns are passed through as
                            // stored, without rounding; the weekly view below rounds them.
                            obj.Fatigue = dr["FATIGUERATE"].ToString();
                            obj.Sleep = dr["SLEEPRATE"].ToString();
                            obj.MuscleSoreness = dr["SORENESSRATE"].ToString();
                            obj.Stress = dr["STRESSRATE"].ToString();
                            // Ball count follows the same empty-to-0 and round-to-integer rule as
                            // total wellness.
                            decimalval = string.IsNullOrEmpty(dr["BALLCOUNT"].ToString()) ? Convert.ToDecimal(0) : Convert.ToDecimal(dr["BALLCOUNT"].ToString());
                            obj.BallsCount = Convert.ToInt32(decimalval).ToString();
                            obj.NoOfTraing = dr["NOOFSESSIONS"].ToString();
                            // Training load, the seven-day average and ATLVSCTL are passed as raw
                            // text, keeping whatever precision the server returns.
                            obj.TotalTraingLoad = dr["TOTTRAININGLOAD"].ToString();
                            obj.SevendayAvg = dr["SEVENDAYAVG"].ToString();
                            obj.AtlvsCtl = dr["ATLVSCTL"].ToString();
                            objReport.lstSinglePlayerDailyView.Add(obj);
                        }
                        // In weekly rows every rating and the session count go through the
                        // empty-to-0 then round-to-integer rule. An absent week value therefore
                        // shows as "0", while the same absence in the daily view shows as an empty
                        // string.
                        foreach (DataRow dr in ds.Tables[1].Rows)
                        {
                            WorkLoadReport obj = new WorkLoadReport();
                            decimal decimalval;
                            obj.Week = dr["WEEKNO"].ToString();
                            obj.WellnessRating = string.IsNullOrEmpty(dr["WELLNESSRATE"].ToString()) ? "" : Convert.ToString(Math.Round(Convert.ToDecimal(dr["WELLNESSRATE"].ToString()), 2)) + (char)37;
                            decimalval = string.IsNullOrEmpty(dr["TOTWELNESS"].ToString()) ? Convert.ToDecimal(0) : Convert.ToDecimal(dr["TOTWELNESS"].ToString());
                            obj.TotalWellness = Convert.ToInt32(decimalval).ToString();
                            decimalval = string.IsNullOrEmpty(dr["FATIGUERATE"].ToString()) ? Convert.ToDecimal(0) : Convert.ToDecimal(dr["FATIGUERATE"].ToString());
                            obj.Fatigue = Convert.ToInt32(decimalval).ToString();
                            decimalval = string.IsNullOrEmpty(dr["SLEEPRATE"].ToString()) ? Convert.ToDecimal(0) : Convert.ToDecimal(dr["SLEEPRATE"].ToString());
                            obj.Sleep = Convert.ToInt32(decimalval).ToString();
                            decimalval = string.IsNullOrEmpty(dr["SORENESSRATE"].ToString()) ? Convert.ToDecimal(0) : Convert.ToDecimal(dr["SORENESSRATE"].ToString());
                            obj.MuscleSoreness = Convert.ToInt32(decimalval).ToString();
                            decimalval = string.IsNullOrEmpty(dr["STRESSRATE"].ToString()) ? Convert.ToDecimal(0) : Convert.ToDecimal(dr["STRESSRATE"].ToString());
                            obj.Stress = Convert.ToInt32(decimalval).ToString();
                            decimalval = string.IsNullOrEmpty(dr["BALLCOUNT"].ToString()) ? Convert.ToDecimal(0) : Convert.ToDecimal(dr["BALLCOUNT"].ToString());
                            obj.BallsCount = Convert.ToInt32(decimalval).ToString();
                            decimalval = string.IsNullOrEmpty(dr["NOOFSESSIONS"].ToString()) ? Convert.ToDecimal(0) : Convert.ToDecimal(dr["NOOFSESSIONS"].ToString());
                            obj.NoOfTraing = Convert.ToInt32(decimalval).ToString();
                            obj.TotalTraingLoad = dr["TOTTRAININGLOAD"].ToString();
                            // Weekly load, monotony and strain come already computed from the
                            // procedure and are passed through as text.
                            obj.WeeklyAvgTL = dr["WKAVGTOTTRAININGLOAD"].ToString();
                            obj.Monotony = dr["MONOTONY"].ToString();
                            obj.Strain = dr["STRAIN"].ToString();
                            objReport.lstSinglePlayerWeeklyView.Add(obj);
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Rethrows with the original stack trace, so nothing after the try runs on
                // failure.
                throw;
            }
            // Reached only on success, since failures rethrow above.
            return CommonUtils.WriteJson(objReport);
        }

        /// <summary>
        /// Multi-player version of the workload report. Each row carries the player's code or name
        /// so that several players' days and weeks can share one list. Its catch discards errors
        /// and returns whatever rows were copied before the failure.
        /// </summary>
        public Stream FETCHWORKLOADMULTIREPORT(WorkLoadReport Pram)
        {
            WorkLoadReport_DC objReport = new WorkLoadReport_DC();
            objReport.lstMultiPlayerDailyView = new List<WorkLoadReport>();
            objReport.lstMultiPlayerWeeklyView = new List<WorkLoadReport>();

            try
            {
                using (SqlConnection cun = new SqlConnection(Connectionstring))
                {
                    SqlCommand cmd = new SqlCommand("SELNORIX_WORKLOAD_MULTIPLAYER_REPORT", cun);
                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    cun.Open();
                    cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Pram.Clientcode;
                    // All selected player codes travel as one comma-joined string, so P1 and P2
                    // become "P1,P2". A null PlayerCodes makes string.Join throw
                    // ArgumentNullException before the query runs, and the catch turns that into
                    // empty lists.
                    cmd.Parameters.Add("@PLAYERCODE", SqlDbType.NVarChar).Value = string.Join(",", Pram.PlayerCodes);
                    // Dates are sent here as NVarChar, so the server converts them to the
                    // procedure's parameter types.
                    cmd.Parameters.Add("@FROMDATE", SqlDbType.NVarChar).Value = Pram.FromDate;
                    cmd.Parameters.Add("@TODATE", SqlDbType.NVarChar).Value = Pram.ToDate;
                    cmd.Parameters.Add("@YEARMONTH", SqlDbType.NVarChar).Value = Pram.MonthYear;
                    cmd.CommandType = CommandType.StoredProcedure;
                    DataSet ds = new DataSet();
                    da.Fill(ds);
                    cun.Close();
                    if (ds != null)
                    {
                        foreach (DataRow dr in ds.Tables[0].Rows)
                        {
                            WorkLoadReport obj = new WorkLoadReport();
                            DateTime datedt;
                            decimal decimalval;
                            obj.PlayerCode = dr["PLAYERCODE"].ToString();
                            // A NULL WORKLOADDATE throws here; the catch discards it, so the daily
                            // list keeps only the earlier rows and the weekly list stays empty.
                            datedt = Convert.ToDateTime(dr["WORKLOADDATE"].ToString());
                            // The daily table names the player column FIRSTNAME, while the weekly
                            // table uses PLAYERNAME; both end up in PlayerName.
                            obj.PlayerName = dr["FIRSTNAME"].ToString();
                            obj.Date = datedt.ToShortDateString();
                            obj.Day = dr["DAY"].ToString();
                            obj.WellnessRating = string.IsNullOrEmpty(dr["WELLNESSRATE"].ToString()) ? "" : Convert.ToString(Math.Round(Convert.ToDecimal(dr["WELLNESSRATE"].ToString()), 2)) + (char)37;
                            decimalval = string.IsNullOrEmpty(dr["TOTWELNESS"].ToString()) ? Convert.ToDecimal(0) : Convert.ToDecimal(dr["TOTWELNESS"].ToString());
                            // Two statements share this line: the rounded total wellness, then the
                            // raw fatigue rating.
                            obj.TotalWellness = Convert.ToInt32(decimalval).ToString(); obj.Fatigue = dr["FATIGUERATE"].ToString();
                            obj.Sleep = dr["SLEEPRATE"].ToString();
                            obj.MuscleSoreness = dr["SORENESSRATE"].ToString();
                            obj.Stress = dr["STRESSRATE"].ToString();
                            // Ball count is copied as raw text in both views here, unlike the
                            // single-player report, which rounds it and treats empty as 0.
                            obj.BallsCount = dr["BALLCOUNT"].ToString();
                            obj.NoOfTraing = dr["NOOFSESSIONS"].ToString();
                            obj.TotalTraingLoad = dr["TOTTRAININGLOAD"].ToString();
                            obj.SevendayAvg = dr["SEVENDAYAVG"].ToString();
                            obj.AtlvsCtl = dr["ATLVSCTL"].ToString();

                            objReport.lstMultiPlayerDailyView.Add(obj);
                        }
                        // Weekly rows apply the empty-to-0, round-to-integer rule to the ratings
                        // and sessions, but ball count stays raw.
                        foreach (DataRow dr in ds.Tables[1].Rows)
                        {
                            decimal decimalval;
                            WorkLoadReport obj = new WorkLoadReport();
                            obj.Week = dr["WEEKNO"].ToString();
                            obj.PlayerName = dr["PLAYERNAME"].ToString();
                            obj.WellnessRating = string.IsNullOrEmpty(dr["WELLNESSRATE"].ToString()) ? "" : Convert.ToString(Math.Round(Convert.ToDecimal(dr["WELLNESSRATE"].ToString()), 2)) + (char)37;
                            decimalval = string.IsNullOrEmpty(dr["TOTWELNESS"].ToString()) ? Convert.ToDecimal(0) : Convert.ToDecimal(dr["TOTWELNESS"].ToString());
                            obj.TotalWellness = Convert.ToInt32(decimalval).ToString();
                            decimalval = string.IsNullOrEmpty(dr["FATIGUERATE"].ToString()) ? Convert.ToDecimal(0) : Convert.ToDecimal(dr["FATIGUERATE"].ToString());
                            obj.Fatigue = Convert.ToInt32(decimalval).ToString();
                            decimalval = string.IsNullOrEmpty(dr["SLEEPRATE"].ToString()) ? Convert.ToDecimal(0) : Convert.ToDecimal(dr["SLEEPRATE"].ToString());
                            obj.Sleep = Convert.ToInt32(decimalval).ToString();
                            decimalval = string.IsNullOrEmpty(dr["SORENESSRATE"].ToString()) ? Convert.ToDecimal(0) : Convert.ToDecimal(dr["SORENESSRATE"].ToString());
                            obj.MuscleSoreness = Convert.ToInt32(decimalval).ToString();
                            decimalval = string.IsNullOrEmpty(dr["STRESSRATE"].ToString()) ? Convert.ToDecimal(0) : Convert.ToDecimal(dr["STRESSRATE"].ToString());
                            obj.Stress = Convert.ToInt32(decimalval).ToString();
                            obj.BallsCount = dr["BALLCOUNT"].ToString();
                            decimalval = string.IsNullOrEmpty(dr["NOOFSESSIONS"].ToString()) ? Convert.ToDecimal(0) : Convert.ToDecimal(dr["NOOFSESSIONS"].ToString());
                            obj.NoOfTraing = Convert.ToInt32(decimalval).ToString();
                            obj.TotalTraingLoad = dr["TOTTRAININGLOAD"].ToString();
                            obj.WeeklyAvgTL = dr["WKAVGTOTTRAININGLOAD"].ToString();
                            obj.Monotony = dr["MONOTONY"].ToString();
                            obj.Strain = dr["STRAIN"].ToString();
                            objReport.lstMultiPlayerWeeklyView.Add(obj);

                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            // Serialized even after an error, so the caller cannot tell a failed query from one
            // that returned no rows.
            return CommonUtils.WriteJson(objReport);
        }

        /// <summary>
        /// Returns chart data for one player's training load as two parallel lists, where entry n
        /// of DateValuelst and entry n of LineValuelst come from the same row of table 0, ready to
        /// plot as x and y. Only the daily table is used; the weekly rows the procedure returns are
        /// ignored.
        /// </summary>
        public Stream FETCHWORKLOADSINGLECHART(WorkLoadReport Pram)
        {
            WorkLoadReport_DC objReport = new WorkLoadReport_DC();
            objReport.DateValuelst = new List<string>();
            objReport.LineValuelst = new List<string>();
            try
            {
                using (SqlConnection cun = new SqlConnection(Connectionstring))
                {
                    SqlCommand cmd = new SqlCommand("SELNORIX_WORKLOAD_SINGLEPLAYER_REPORT", cun);
                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    cun.Open();
                    cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Pram.Clientcode;
                    cmd.Parameters.Add("@PLAYERCODE", SqlDbType.NVarChar).Value = Pram.PlayerCode;
                    cmd.Parameters.Add("@FROMDATE", SqlDbType.NVarChar).Value = Pram.FromDate;
                    cmd.Parameters.Add("@TODATE", SqlDbType.NVarChar).Value = Pram.ToDate;
                    cmd.Parameters.Add("@YEARMONTH", SqlDbType.NVarChar).Value = Pram.MonthYear;
                    cmd.CommandType = CommandType.StoredProcedure;
                    DataSet ds = new DataSet();
                    da.Fill(ds);
                    cun.Close();
                    List<string> cats = new List<string>();
                    List<string> values = new List<string>();
                    if (ds != null)
                    {
                        foreach (DataRow dr in ds.Tables[0].Rows)
                        {
                            // Load values are added unrounded, and dates as raw text rather than
                            // the short dates the report shows, so their format follows the
                            // value's default string form.
                            objReport.LineValuelst.Add(dr["TOTTRAININGLOAD"].ToString());
                            objReport.DateValuelst.Add(dr["WORKLOADDATE"].ToString());

                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            // Written even when the query fails, in which case both lists are empty or hold only
            // the rows read before the error.
            return CommonUtils.WriteJson(objReport);
        }
        
        
        #endregion
    }
}
