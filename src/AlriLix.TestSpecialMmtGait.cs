/*
 * Exposes test-record endpoints on the AlriLix partial class, each built the same way: call one
 * stored procedure through ADO.NET using the shared Connectionstring, copy the returned tables
 * into DataContract objects column by column as strings, and hand the container to
 * CommonUtils.WriteJson for the returned Stream. The fetch methods read lookup tables (side,
 * result and, for gait and posture, units) followed by the saved records, relying on the procedure
 * returning those tables in a fixed order. The IUD methods send one record's fields inside a
 * TransactionScope and read back an outcome row plus the refreshed record list. TESTROMFLAGSFETCH
 * lets exceptions escape to the caller, while every other method turns an exception into Status
 * false with the exception message.
 */
using System;
using System.IO;
using System.Data.SqlClient;
using System.Data;
using System.Collections.Generic;
using System.Web.Security;
using System.Web.SessionState;
using System.Transactions;
using ALRILIX;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Web.UI;
using System.Web;
using System.Resources;

namespace ALRILIX
{
    public partial class AlriLix : IAlriLix
    {
        #region Test Rom

        /// <summary>
        /// Runs AGAPT_TESTROMFLAGS_FETCH for one client, user and test code and maps only its first
        /// result set into lstTeamRanges; unlike the other methods here it never sets Status or
        /// Message on its container.
        /// </summary>
        public Stream TESTROMFLAGSFETCH(DataContract.TestROM InputValues)
        {
            DataContract.TestROM lstTestROM = new DataContract.TestROM();

            // The list is created before the query, so when the procedure returns no rows the
            // serialized container still carries an empty list rather than a null one.
            lstTestROM.lstTeamRanges = new List<DataContract.TestROMRanges>();

            SqlConnection connection;

            try
            {
                // The using block disposes the connection on every exit path, including an
                // exception thrown by Fill, so the explicit Close below only matters on the
                // success path.
                using (connection = new SqlConnection(Connectionstring))
                {
                    SqlCommand command = new SqlCommand("AGAPT_TESTROMFLAGS_FETCH", connection);

                    SqlDataAdapter adapter = new SqlDataAdapter(command);

                    // Opening before the parameters are added works because nothing is sent until
                    // Fill executes the command; since the connection is already open, Fill leaves
                    // it open, which is why it is closed by hand afterwards.
                    connection.Open();

                    command.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = InputValues.Clientcode;
                    // The @USERCODE parameter is filled from the input's Createdby property.
                    command.Parameters.Add("@USERCODE", SqlDbType.NVarChar).Value = InputValues.Createdby;
                    command.Parameters.Add("@TESTCODE", SqlDbType.NVarChar).Value = InputValues.Testcode;
                    // CommandType must be StoredProcedure before Fill runs, so the command text is
                    // treated as a procedure name and the parameters above bind to it.
                    command.CommandType = CommandType.StoredProcedure;

                    DataSet ds = new DataSet();

                    adapter.Fill(ds);

                    // The DataSet is fully buffered by Fill, so the connection can be closed
                    // before any rows are read.
                    connection.Close();
                    if (ds != null)
                    {
                        // Tables[0] throws if the procedure returned no result set; here that
                        // exception propagates through the rethrow below. DBNull.ToString() yields
                        // an empty string, so NULL columns arrive as "" rather than null.
                        foreach (DataRow dr in ds.Tables[0].Rows)
                        {
                            DataContract.TestROMRanges objROMRranges = new DataContract.TestROMRanges();
                            // Column lookups are by name, so each string here must match the
                            // procedure's output column exactly; an absent column throws and
                            // aborts the whole call.
                            objROMRranges.Testcode = dr["TESTCODE"].ToString();
                            objROMRranges.GameCode = dr["GAMECODE"].ToString();
                            objROMRranges.GameName = dr["GAMENAME"].ToString();
                            objROMRranges.Teamcode = dr["TEAMCODE"].ToString();
                            objROMRranges.Teamname = dr["TEAMNAME"].ToString();
                            objROMRranges.Range = dr["RANGE"].ToString();
                            objROMRranges.Minrange = dr["MINRANGE"].ToString();
                            objROMRranges.Maxrange = dr["MAXRANGE"].ToString();
                            objROMRranges.Mindesc = dr["MINDESCRIPTION"].ToString();
                            objROMRranges.Maxdesc = dr["MAXDESCRIPTION"].ToString();
                            objROMRranges.Mincolor = dr["MINCOLOR"].ToString();
                            objROMRranges.Maxcolor = dr["MAXCOLOR"].ToString();
                            objROMRranges.minInference = dr["MININFERENCE"].ToString();
                            objROMRranges.maxInference = dr["MAXINFEREMCE"].ToString();

                            lstTestROM.lstTeamRanges.Add(objROMRranges);
                        }
                    }
                }
            }
            catch (Exception)
            {
                // A bare throw keeps the original stack trace; the caller gets the exception
                // instead of a JSON error body.
                throw;
            }

            // Only reached on success, so the JSON always holds the mapped ranges and no status
            // fields.
            return CommonUtils.WriteJson(lstTestROM);
        }

        #endregion

        //Special
        public Stream TestSpecialFetch(DataContract.TestSpecial InputValues)
        {
            // Calls AGAPT_TESTSPECIAL_FETCH and expects three result sets in this order: side
            // lookup, result lookup, saved records.
            DataContract.TestSpecial_DC lstTestSpecial = new DataContract.TestSpecial_DC();

            // All three lists exist before the try, so a failed call still serializes empty lists
            // next to Status false instead of null members.
            lstTestSpecial.lstTestSpecialSide = new List<DataContract.TestSpecial>();
            lstTestSpecial.lstTestSpecialResult = new List<DataContract.TestSpecial>();
            lstTestSpecial.lstTestSpecial = new List<DataContract.TestSpecial>();

            SqlConnection connection;

            try
            {
                using (connection = new SqlConnection(Connectionstring))
                {
                    SqlCommand command = new SqlCommand("AGAPT_TESTSPECIAL_FETCH", connection);

                    SqlDataAdapter adapter = new SqlDataAdapter(command);

                    connection.Open();

                    // Only @CLIENTCODE is sent; any filtering beyond the client is left to the
                    // procedure, and the input's other fields are ignored.
                    command.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = InputValues.Clientcode;

                    command.CommandType = CommandType.StoredProcedure;

                    DataSet ds = new DataSet();

                    adapter.Fill(ds);

                    connection.Close();
                    if (ds != null)
                    {
                        // Table 0 supplies side choices; each entry fills only Side and SideName,
                        // leaving the other TestSpecial fields at their defaults.
                        foreach (DataRow dr in ds.Tables[0].Rows)
                        {
                            DataContract.TestSpecial objTS = new DataContract.TestSpecial();
                            objTS.Side = dr["SIDE"].ToString();
                            objTS.SideName = dr["SIDENAME"].ToString();
                            lstTestSpecial.lstTestSpecialSide.Add(objTS);
                        }

                        // Table 1 supplies result choices the same way, filling only Result and
                        // ResultName.
                        foreach (DataRow dr in ds.Tables[1].Rows)
                        {
                            DataContract.TestSpecial objTS = new DataContract.TestSpecial();
                            objTS.Result = dr["RESULT"].ToString();
                            objTS.ResultName = dr["RESULTNAME"].ToString();
                            lstTestSpecial.lstTestSpecialResult.Add(objTS);
                        }

                        // Table 2 holds the full records. If the procedure returns fewer tables or
                        // renames a column, the index or name lookup throws, the catch reports
                        // failure, and any lists filled before the throw are still serialized.
                        foreach (DataRow dr in ds.Tables[2].Rows)
                        {
                            DataContract.TestSpecial objTS = new DataContract.TestSpecial();
                            objTS.Clientcode = dr["CLIENTCODE"].ToString();
                            objTS.Testcode = dr["TESTCODE"].ToString();
                            objTS.Region = dr["REGION"].ToString();
                            objTS.Testname = dr["TESTNAME"].ToString();
                            objTS.Side = dr["SIDE"].ToString();
                            objTS.SideName = dr["SIDENAME"].ToString();
                            objTS.Result = dr["RESULT"].ToString();
                            objTS.ResultName = dr["RESULTNAME"].ToString();
                            objTS.Recordstatus = dr["RECORDSTATUS"].ToString();
                            objTS.Createdby = dr["CREATEDBY"].ToString();
                            objTS.Createddate = dr["CREATEDDATE"].ToString();
                            objTS.Modifiedby = dr["MODIFIEDBY"].ToString();
                            objTS.Modifieddate = dr["MODIFIEDDATE"].ToString();
                            lstTestSpecial.lstTestSpecial.Add(objTS);
                        }


                        // Success is set only after all three tables map without error, so Status
                        // true means every table was present and readable.
                        lstTestSpecial.Status = true;
                        lstTestSpecial.Message = "Success";
                        lstTestSpecial.Status = true;
                        lstTestSpecial.Message = "Success";
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, whether connecting, a missing table or a missing column, ends here;
                // ex.Message becomes the client-visible Message.
                lstTestSpecial.Status = false;
                lstTestSpecial.Message = ex.Message.ToString();
            }

            return CommonUtils.WriteJson(lstTestSpecial);
        }

        /// <summary>
        /// Sends one TestSpecial's fields and its Status value to AGAPT_TESTSPECIAL, then reads an
        /// outcome row from table 0 and the resulting record list from table 1.
        /// </summary>
        public Stream TestSpecialIUD(DataContract.TestSpecial InputValues)
        {
            DataContract.TestSpecial_DC lstTestSpecial = new DataContract.TestSpecial_DC();

            // Only the record list is created; the side and result lists are never assigned in
            // this response.
            lstTestSpecial.lstTestSpecial = new List<DataContract.TestSpecial>();

            try
            {
                // The scope is opened before the connection, so the connection enlists in the
                // ambient transaction when it opens (the default behaviour); if Complete is never
                // reached, disposing the scope rolls back whatever the procedure wrote.
                using (TransactionScope Transaction = new TransactionScope())
                {
                    using (SqlConnection connection = new SqlConnection(Connectionstring))
                    {
                        connection.Open();

                        SqlCommand command = new SqlCommand("AGAPT_TESTSPECIAL", connection);
                        command.CommandType = CommandType.StoredProcedure;

                        command.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = InputValues.Clientcode;
                        command.Parameters.Add("@TESTCODE", SqlDbType.NVarChar).Value = InputValues.Testcode;
                        // Region and Testname are trimmed, so a null value in either throws
                        // NullReferenceException before the procedure runs; the catch then reports
                        // Status false and nothing is written. The other fields are passed
                        // untrimmed.
                        command.Parameters.Add("@REGION", SqlDbType.NVarChar).Value = InputValues.Region.Trim();
                        command.Parameters.Add("@TESTNAME", SqlDbType.NVarChar).Value = InputValues.Testname.Trim();
                        command.Parameters.Add("@SIDE", SqlDbType.NVarChar).Value = InputValues.Side;
                        command.Parameters.Add("@RESULT", SqlDbType.NVarChar).Value = InputValues.Result;
                        command.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = InputValues.Createdby;
                        command.Parameters.Add("@MODIFIEDBY", SqlDbType.NVarChar).Value = InputValues.Modifiedby;
                        // The input's Status value is passed through as an NVarChar parameter for
                        // the procedure to act on.
                        command.Parameters.Add("@STATUS", SqlDbType.NVarChar).Value = InputValues.Status;

                        SqlDataAdapter adapter = new SqlDataAdapter(command);
                        DataSet ds = new DataSet();
                        adapter.Fill(ds);

                        // Status is false only when ERRORNO is exactly "AGAPT004"; any other code,
                        // including an empty one from a NULL column, counts as success. If table 0
                        // has no rows, Rows[0] throws and the catch reports the failure instead.
                        lstTestSpecial.Status = ds.Tables[0].Rows[0]["ERRORNO"].ToString() == "AGAPT004" ? false : true;
                        // The procedure's own message is returned as-is, whether or not Status is
                        // true.
                        lstTestSpecial.Message = ds.Tables[0].Rows[0]["MESSAGE"].ToString();

                        // Table 1 carries the records as the procedure returns them after the
                        // call, mapped with the same columns as the third table of
                        // TestSpecialFetch.
                        foreach (DataRow dr in ds.Tables[1].Rows)
                        {
                            DataContract.TestSpecial objTS = new DataContract.TestSpecial();
                            objTS.Clientcode = dr["CLIENTCODE"].ToString();
                            objTS.Testcode = dr["TESTCODE"].ToString();
                            objTS.Region = dr["REGION"].ToString();
                            objTS.Testname = dr["TESTNAME"].ToString();
                            objTS.Side = dr["SIDE"].ToString();
                            objTS.SideName = dr["SIDENAME"].ToString();
                            objTS.Result = dr["RESULT"].ToString();
                            objTS.ResultName = dr["RESULTNAME"].ToString();
                            objTS.Recordstatus = dr["RECORDSTATUS"].ToString();
                            objTS.Createdby = dr["CREATEDBY"].ToString();
                            objTS.Createddate = dr["CREATEDDATE"].ToString();
                            objTS.Modifiedby = dr["MODIFIEDBY"].ToString();
                            objTS.Modifieddate = dr["MODIFIEDDATE"].ToString();
                            lstTestSpecial.lstTestSpecial.Add(objTS);
                        }

                        // Complete runs after the mapping loop, so a missing column in table 1
                        // rolls back changes the procedure already made. Complete is also reached
                        // when ERRORNO is "AGAPT004", so that outcome does not by itself cause a
                        // rollback.
                        Transaction.Complete();
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the procedure, trimming or mapping all end here, after the scope
                // has been disposed without Complete.
                lstTestSpecial.Status = false;
                lstTestSpecial.Message = ex.Message.ToString();
            }

            return CommonUtils.WriteJson(lstTestSpecial);
        }

        //MMT
        public Stream TestMMTFetch(DataContract.TestMMT InputValues)
        {
            // Same three-table pattern as TestSpecialFetch (sides, results, records) using
            // AGAPT_TESTMMT_FETCH, with records carrying Joint, Motion and Muscle instead of
            // Region and Testname.
            DataContract.TestMMT_DC lstTestMMT = new DataContract.TestMMT_DC();

            lstTestMMT.lstTestMMTSide = new List<DataContract.TestMMT>();
            lstTestMMT.lstTestMMTResult = new List<DataContract.TestMMT>();
            // Lists exist before the query so a failed call still serializes empty lists alongside
            // Status false.
            lstTestMMT.lstTestMMT = new List<DataContract.TestMMT>();

            SqlConnection connection;

            try
            {
                using (connection = new SqlConnection(Connectionstring))
                {
                    SqlCommand command = new SqlCommand("AGAPT_TESTMMT_FETCH", connection);

                    SqlDataAdapter adapter = new SqlDataAdapter(command);

                    connection.Open();

                    command.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = InputValues.Clientcode;

                    command.CommandType = CommandType.StoredProcedure;

                    DataSet ds = new DataSet();

                    adapter.Fill(ds);

                    // The data is already buffered in ds, so closing here does not affect the
                    // loops below.
                    connection.Close();
                    if (ds != null)
                    {
                        // Table 0 gives side choices, table 1 gives result choices and table 2
                        // gives records; a procedure returning them in another order would fail on
                        // the first absent column name.
                        foreach (DataRow dr in ds.Tables[0].Rows)
                        {
                            DataContract.TestMMT objMMT = new DataContract.TestMMT();
                            objMMT.Side = dr["SIDE"].ToString();
                            objMMT.SideName = dr["SIDENAME"].ToString();
                            lstTestMMT.lstTestMMTSide.Add(objMMT);
                        }

                        foreach (DataRow dr in ds.Tables[1].Rows)
                        {
                            DataContract.TestMMT objMMT = new DataContract.TestMMT();
                            objMMT.Result = dr["RESULT"].ToString();
                            objMMT.ResultName = dr["RESULTNAME"].ToString();
                            lstTestMMT.lstTestMMTResult.Add(objMMT);
                        }

                        foreach (DataRow dr in ds.Tables[2].Rows)
                        {
                            DataContract.TestMMT objMMT = new DataContract.TestMMT();
                            objMMT.Clientcode = dr["CLIENTCODE"].ToString();
                            objMMT.Testcode = dr["TESTCODE"].ToString();
                            objMMT.Joint = dr["JOINT"].ToString();
                            objMMT.Motion = dr["MOTION"].ToString();
                            objMMT.Muscle = dr["MUSCLE"].ToString();
                            objMMT.Side = dr["SIDE"].ToString();
                            objMMT.SideName = dr["SIDENAME"].ToString();
                            objMMT.Result = dr["RESULT"].ToString();
                            objMMT.ResultName = dr["RESULTNAME"].ToString();
                            objMMT.Recordstatus = dr["RECORDSTATUS"].ToString();
                            objMMT.Createdby = dr["CREATEDBY"].ToString();
                            objMMT.Createddate = dr["CREATEDDATE"].ToString();
                            objMMT.Modifiedby = dr["MODIFIEDBY"].ToString();
                            objMMT.Modifieddate = dr["MODIFIEDDATE"].ToString();
                            lstTestMMT.lstTestMMT.Add(objMMT);
                        }


                        // Set only after all three tables have mapped; an exception on any of them
                        // leaves the catch to set Status false.
                        lstTestMMT.Status = true;
                        lstTestMMT.Message = "Success";
                    }
                }
            }
            catch (Exception ex)
            {
                lstTestMMT.Status = false;
                lstTestMMT.Message = ex.Message.ToString();
            }

            return CommonUtils.WriteJson(lstTestMMT);
        }

        /// <summary>
        /// Mirrors TestSpecialIUD against AGAPT_TESTMMT, sending Joint, Motion and Muscle in place
        /// of Region and Testname and reading the same two result tables.
        /// </summary>
        public Stream TestMMTIUD(DataContract.TestMMT InputValues)
        {
            DataContract.TestMMT_DC lstTestMMT = new DataContract.TestMMT_DC();

            lstTestMMT.lstTestMMT = new List<DataContract.TestMMT>();

            try
            {
                // Creating the scope before opening the connection lets the procedure's work
                // enlist in the transaction, so it is rolled back unless Complete is reached.
                using (TransactionScope Transaction = new TransactionScope())
                {
                    using (SqlConnection connection = new SqlConnection(Connectionstring))
                    {
                        connection.Open();

                        SqlCommand command = new SqlCommand("AGAPT_TESTMMT", connection);
                        command.CommandType = CommandType.StoredProcedure;

                        command.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = InputValues.Clientcode;
                        command.Parameters.Add("@TESTCODE", SqlDbType.NVarChar).Value = InputValues.Testcode;
                        // Joint, Motion and Muscle are trimmed, so a null in any of them throws
                        // before the command exists and is reported through the catch with nothing
                        // written.
                        command.Parameters.Add("@JOINT", SqlDbType.NVarChar).Value = InputValues.Joint.Trim();
                        command.Parameters.Add("@MOTION", SqlDbType.NVarChar).Value = InputValues.Motion.Trim();
                        command.Parameters.Add("@MUSCLE", SqlDbType.NVarChar).Value = InputValues.Muscle.Trim();
                        command.Parameters.Add("@SIDE", SqlDbType.NVarChar).Value = InputValues.Side;
                        command.Parameters.Add("@RESULT", SqlDbType.NVarChar).Value = InputValues.Result;
                        command.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = InputValues.Createdby;
                        command.Parameters.Add("@MODIFIEDBY", SqlDbType.NVarChar).Value = InputValues.Modifiedby;
                        command.Parameters.Add("@STATUS", SqlDbType.NVarChar).Value = InputValues.Status;

                        SqlDataAdapter adapter = new SqlDataAdapter(command);
                        DataSet ds = new DataSet();
                        adapter.Fill(ds);

                        // For example, ERRORNO "AGAPT004" gives Status false with the procedure's
                        // message, and any other ERRORNO gives Status true; a table 0 with no rows
                        // throws and is reported through the catch.
                        lstTestMMT.Status = ds.Tables[0].Rows[0]["ERRORNO"].ToString() == "AGAPT004" ? false : true;
                        lstTestMMT.Message = ds.Tables[0].Rows[0]["MESSAGE"].ToString();

                        // Table 1 rows become the returned record list, with the same columns as
                        // table 2 of TestMMTFetch.
                        foreach (DataRow dr in ds.Tables[1].Rows)
                        {
                            DataContract.TestMMT objMMT = new DataContract.TestMMT();
                            objMMT.Clientcode = dr["CLIENTCODE"].ToString();
                            objMMT.Testcode = dr["TESTCODE"].ToString();
                            objMMT.Joint = dr["JOINT"].ToString();
                            objMMT.Motion = dr["MOTION"].ToString();
                            objMMT.Muscle = dr["MUSCLE"].ToString();
                            objMMT.Side = dr["SIDE"].ToString();
                            objMMT.SideName = dr["SIDENAME"].ToString();
                            objMMT.Result = dr["RESULT"].ToString();
                            objMMT.ResultName = dr["RESULTNAME"].ToString();
                            objMMT.Recordstatus = dr["RECORDSTATUS"].ToString();
                            objMMT.Createdby = dr["CREATEDBY"].ToString();
                            objMMT.Createddate = dr["CREATEDDATE"].ToString();
                            objMMT.Modifiedby = dr["MODIFIEDBY"].ToString();
                            objMMT.Modifieddate = dr["MODIFIEDDATE"].ToString();
                            lstTestMMT.lstTestMMT.Add(objMMT);
                        }

                        // Reached after mapping even when Status is false; only an exception
                        // before this line leads to a rollback.
                        Transaction.Complete();
                    }
                }
            }
            catch (Exception ex)
            {
                // ex.Message replaces any message already read from table 0.
                lstTestMMT.Status = false;
                lstTestMMT.Message = ex.Message.ToString();
            }

            return CommonUtils.WriteJson(lstTestMMT);
        }

        //Gait
        public Stream TestGaitFetch(DataContract.TestGait InputValues)
        {
            // Calls AGAPT_TESTGAIT_FETCH, which is expected to return four tables: sides, units,
            // results, then records.
            DataContract.TestGait_DC lstTestGait = new DataContract.TestGait_DC();

            lstTestGait.lstTestGaitSide = new List<DataContract.TestGait>();
            lstTestGait.lstTestGaitUnits = new List<DataContract.TestGait>();
            lstTestGait.lstTestGaitResult = new List<DataContract.TestGait>();
            // All four lists are created up front so a failure still yields empty lists rather
            // than nulls in the JSON.
            lstTestGait.lstTestGait = new List<DataContract.TestGait>();

            SqlConnection connection;

            try
            {
                using (connection = new SqlConnection(Connectionstring))
                {
                    SqlCommand command = new SqlCommand("AGAPT_TESTGAIT_FETCH", connection);

                    SqlDataAdapter adapter = new SqlDataAdapter(command);

                    connection.Open();

                    command.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = InputValues.Clientcode;

                    command.CommandType = CommandType.StoredProcedure;

                    DataSet ds = new DataSet();

                    adapter.Fill(ds);

                    // Rows are already in memory, so the connection can be released before
                    // mapping.
                    connection.Close();
                    if (ds != null)
                    {
                        foreach (DataRow dr in ds.Tables[0].Rows)
                        {
                            DataContract.TestGait objGT = new DataContract.TestGait();
                            objGT.Side = dr["SIDE"].ToString();
                            objGT.SideName = dr["SIDENAME"].ToString();
                            lstTestGait.lstTestGaitSide.Add(objGT);
                        }

                        // Units occupy table 1 here, which moves the result lookup to table 2 and
                        // the records to table 3, unlike the Special and MMT fetches.
                        foreach (DataRow dr in ds.Tables[1].Rows)
                        {
                            DataContract.TestGait objGT = new DataContract.TestGait();
                            objGT.Units = dr["UNITS"].ToString();
                            objGT.UnitsName = dr["UNITSNAME"].ToString();
                            lstTestGait.lstTestGaitUnits.Add(objGT);
                        }

                        // Table 2 supplies result choices, filling only Result and ResultName.
                        foreach (DataRow dr in ds.Tables[2].Rows)
                        {
                            DataContract.TestGait objGT = new DataContract.TestGait();
                            objGT.Result = dr["RESULT"].ToString();
                            objGT.ResultName = dr["RESULTNAME"].ToString();
                            lstTestGait.lstTestGaitResult.Add(objGT);
                        }

                        // Table 3 records carry Plane, Testname and both Units and UnitsName; a
                        // missing fourth table throws, and the catch keeps the three lookup lists
                        // already filled.
                        foreach (DataRow dr in ds.Tables[3].Rows)
                        {
                            DataContract.TestGait objGT = new DataContract.TestGait();
                            objGT.Clientcode = dr["CLIENTCODE"].ToString();
                            objGT.Testcode = dr["TESTCODE"].ToString();
                            objGT.Plane = dr["PLANE"].ToString();
                            objGT.Testname = dr["TESTNAME"].ToString();
                            objGT.Side = dr["SIDE"].ToString();
                            objGT.SideName = dr["SIDENAME"].ToString();
                            objGT.Units = dr["UNITS"].ToString();
                            objGT.UnitsName = dr["UNITSNAME"].ToString();
                            objGT.Result = dr["RESULT"].ToString();
                            objGT.ResultName = dr["RESULTNAME"].ToString();
                            objGT.Recordstatus = dr["RECORDSTATUS"].ToString();
                            objGT.Createdby = dr["CREATEDBY"].ToString();
                            objGT.Createddate = dr["CREATEDDATE"].ToString();
                            objGT.Modifiedby = dr["MODIFIEDBY"].ToString();
                            objGT.Modifieddate = dr["MODIFIEDDATE"].ToString();
                            lstTestGait.lstTestGait.Add(objGT);
                        }

                        // Set only once all four tables have mapped.
                        lstTestGait.Status = true;
                        lstTestGait.Message = "Success";
                    }
                }
            }
            catch (Exception ex)
            {
                // Same failure handling as the other fetches: Status false plus the exception
                // text.
                lstTestGait.Status = false;
                lstTestGait.Message = ex.Message.ToString();
            }

            return CommonUtils.WriteJson(lstTestGait);
        }

        /// <summary>
        /// Mirrors the other IUD methods against AGAPT_TESTGAIT, adding a Units parameter and using
        /// Plane in place of Region.
        /// </summary>
        public Stream TestGaitIUD(DataContract.TestGait InputValues)
        {
            DataContract.TestGait_DC lstTestGait = new DataContract.TestGait_DC();

            lstTestGait.lstTestGait = new List<DataContract.TestGait>();

            try
            {
                // The connection opens inside the scope and enlists in it, so the procedure's
                // changes commit only if Complete is reached before the scope is disposed.
                using (TransactionScope Transaction = new TransactionScope())
                {
                    using (SqlConnection connection = new SqlConnection(Connectionstring))
                    {
                        connection.Open();

                        SqlCommand command = new SqlCommand("AGAPT_TESTGAIT", connection);
                        command.CommandType = CommandType.StoredProcedure;

                        command.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = InputValues.Clientcode;
                        command.Parameters.Add("@TESTCODE", SqlDbType.NVarChar).Value = InputValues.Testcode;
                        // Plane and Testname are trimmed and must not be null; Units, Side and
                        // Result are passed untrimmed.
                        command.Parameters.Add("@PLANE", SqlDbType.NVarChar).Value = InputValues.Plane.Trim();
                        command.Parameters.Add("@TESTNAME", SqlDbType.NVarChar).Value = InputValues.Testname.Trim();
                        command.Parameters.Add("@SIDE", SqlDbType.NVarChar).Value = InputValues.Side;
                        command.Parameters.Add("@UNITS", SqlDbType.NVarChar).Value = InputValues.Units;
                        command.Parameters.Add("@RESULT", SqlDbType.NVarChar).Value = InputValues.Result;
                        command.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = InputValues.Createdby;
                        command.Parameters.Add("@MODIFIEDBY", SqlDbType.NVarChar).Value = InputValues.Modifiedby;
                        command.Parameters.Add("@STATUS", SqlDbType.NVarChar).Value = InputValues.Status;

                        SqlDataAdapter adapter = new SqlDataAdapter(command);
                        DataSet ds = new DataSet();
                        adapter.Fill(ds);

                        // Only ERRORNO "AGAPT004" marks failure; every other code reports success
                        // with the procedure's message.
                        lstTestGait.Status = ds.Tables[0].Rows[0]["ERRORNO"].ToString() == "AGAPT004" ? false : true;
                        lstTestGait.Message = ds.Tables[0].Rows[0]["MESSAGE"].ToString();

                        // Table 1 rows are mapped with the same columns as table 3 of
                        // TestGaitFetch, including Units and UnitsName.
                        foreach (DataRow dr in ds.Tables[1].Rows)
                        {
                            DataContract.TestGait objGT = new DataContract.TestGait();
                            objGT.Clientcode = dr["CLIENTCODE"].ToString();
                            objGT.Testcode = dr["TESTCODE"].ToString();
                            objGT.Plane = dr["PLANE"].ToString();
                            objGT.Testname = dr["TESTNAME"].ToString();
                            objGT.Side = dr["SIDE"].ToString();
                            objGT.SideName = dr["SIDENAME"].ToString();
                            objGT.Units = dr["UNITS"].ToString();
                            objGT.UnitsName = dr["UNITSNAME"].ToString();
                            objGT.Result = dr["RESULT"].ToString();
                            objGT.ResultName = dr["RESULTNAME"].ToString();
                            objGT.Recordstatus = dr["RECORDSTATUS"].ToString();
                            objGT.Createdby = dr["CREATEDBY"].ToString();
                            objGT.Createddate = dr["CREATEDDATE"].ToString();
                            objGT.Modifiedby = dr["MODIFIEDBY"].ToString();
                            objGT.Modifieddate = dr["MODIFIEDDATE"].ToString();
                            lstTestGait.lstTestGait.Add(objGT);
                        }

                        // Placed after mapping so a column mismatch in table 1 rolls back the
                        // whole call, while an "AGAPT004" outcome still completes the transaction.
                        Transaction.Complete();
                    }
                }
            }
            catch (Exception ex)
            {
                // Reports any exception as Status false; the partly filled record list is still
                // serialized.
                lstTestGait.Status = false;
                lstTestGait.Message = ex.Message.ToString();
            }

            return CommonUtils.WriteJson(lstTestGait);
        }


        //Posture
        public Stream TestPostureFetch(DataContract.TestPosture InputValues)
        {
            // Calls AGAPT_TESTPOSTURE_FETCH with the same four-table layout as TestGaitFetch:
            // sides, units, results, then records.
            DataContract.TestPosture_DC lstTestPostures = new DataContract.TestPosture_DC();

            lstTestPostures.lstTestPostureSide = new List<DataContract.TestPosture>();
            lstTestPostures.lstTestPostureUnits = new List<DataContract.TestPosture>();
            lstTestPostures.lstTestPostureResult = new List<DataContract.TestPosture>();
            // Lists exist before the query, so the JSON carries empty lists on failure rather than
            // nulls.
            lstTestPostures.lstTestPosture = new List<DataContract.TestPosture>();

            SqlConnection connection;

            try
            {
                using (connection = new SqlConnection(Connectionstring))
                {
                    SqlCommand command = new SqlCommand("AGAPT_TESTPOSTURE_FETCH", connection);

                    SqlDataAdapter adapter = new SqlDataAdapter(command);

                    connection.Open();

                    command.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = InputValues.Clientcode;

                    command.CommandType = CommandType.StoredProcedure;

                    DataSet ds = new DataSet();

                    adapter.Fill(ds);

                    // The data is already buffered in ds, so closing here does not affect the
                    // mapping below.
                    connection.Close();
                    if (ds != null)
                    {
                        // Table 0 rows fill only Side and SideName.
                        foreach (DataRow dr in ds.Tables[0].Rows)
                        {
                            DataContract.TestPosture objTP = new DataContract.TestPosture();
                            objTP.Side = dr["SIDE"].ToString();
                            objTP.SideName = dr["SIDENAME"].ToString();
                            lstTestPostures.lstTestPostureSide.Add(objTP);
                        }

                        // Table 1 supplies unit choices, and table 2 supplies result choices.
                        foreach (DataRow dr in ds.Tables[1].Rows)
                        {
                            DataContract.TestPosture objTP = new DataContract.TestPosture();
                            objTP.Units = dr["UNITS"].ToString();
                            objTP.UnitsName = dr["UNITSNAME"].ToString();
                            lstTestPostures.lstTestPostureUnits.Add(objTP);
                        }

                        foreach (DataRow dr in ds.Tables[2].Rows)
                        {
                            DataContract.TestPosture objTP = new DataContract.TestPosture();
                            objTP.Result = dr["RESULT"].ToString();
                            objTP.ResultName = dr["RESULTNAME"].ToString();
                            lstTestPostures.lstTestPostureResult.Add(objTP);
                        }

                        // Table 3 records carry View and Region in place of the Plane and Testname
                        // used by gait records; a missing table or column throws into the catch.
                        foreach (DataRow dr in ds.Tables[3].Rows)
                        {
                            DataContract.TestPosture objTP = new DataContract.TestPosture();
                            objTP.Clientcode = dr["CLIENTCODE"].ToString();
                            objTP.Testcode = dr["TESTCODE"].ToString();
                            objTP.View = dr["VIEW"].ToString();
                            objTP.Region = dr["REGION"].ToString();
                            objTP.Side = dr["SIDE"].ToString();
                            objTP.SideName = dr["SIDENAME"].ToString();
                            objTP.Units = dr["UNITS"].ToString();
                            objTP.UnitsName = dr["UNITSNAME"].ToString();
                            objTP.Result = dr["RESULT"].ToString();
                            objTP.ResultName = dr["RESULTNAME"].ToString();
                            objTP.Recordstatus = dr["RECORDSTATUS"].ToString();
                            objTP.Createdby = dr["CREATEDBY"].ToString();
                            objTP.Createddate = dr["CREATEDDATE"].ToString();
                            objTP.Modifiedby = dr["MODIFIEDBY"].ToString();
                            objTP.Modifieddate = dr["MODIFIEDDATE"].ToString();
                            lstTestPostures.lstTestPosture.Add(objTP);
                        }

                        // Reached only when all four tables have mapped, so Status true means the
                        // full layout was present.
                        lstTestPostures.Status = true;
                        lstTestPostures.Message = "Success";
                    }
                }
            }
            catch (Exception ex)
            {
                // Connection errors and layout mismatches both end here, with the exception text
                // as the Message.
                lstTestPostures.Status = false;
                lstTestPostures.Message = ex.Message.ToString();
            }
            // Serializes the container on both paths, so callers always receive JSON with a Status
            // and Message.
            return CommonUtils.WriteJson(lstTestPostures);
        }
    }
}
