/*
 * Exposes service operations for support staff and client master records, each calling SQL Server
 * stored procedures and returning its outcome as a JSON stream built from a DataContract result
 * object. The insert methods run inside a TransactionScope. A main procedure returns a status row
 * whose ERRORSTATUS decides whether child rows (games, teams or modules) are then written against
 * the code it hands back, reusing the same connection. The fetch methods read several result sets
 * in a fixed table order and map each one onto a list of the result object. Every method catches
 * any exception and reports it through Status and Message instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Data.SqlClient;
using System.Data;
using System.Transactions;
using System.IO;

namespace ALRILIX
{
    public partial class AlriLix : IAlriLix
    {
        #region SupportStaff

        /// <summary>
        /// Saves one support staff entry and its game and team links in a single transaction, then
        /// returns the staff rows the main procedure sends back. The reply always goes out as JSON.
        /// Failures from SQL or from missing result tables surface as Status false with the
        /// exception text, not as a thrown fault.
        /// </summary>
        public System.IO.Stream INSERTSUPPORTSTAFF(DataContract.SupportStaffParm Supportstaff)
        {
            DataContract.SupportStaff_DC objAddSupportStaff = new DataContract.SupportStaff_DC();

            // Created up front so the JSON reply carries an empty list rather than null when the
            // save fails or throws before any row is mapped.
            objAddSupportStaff.lstSupportStaff = new List<DataContract.SupportStaffParm>();

            try
            {
                // Commands on connections opened inside this scope enlist in the ambient
                // transaction. If Complete is not reached, for example because a child insert
                // throws, disposing the scope rolls back the main insert along with every child
                // row written so far.
                using (TransactionScope transactionScope = new TransactionScope())
                {

                    using (SqlConnection sqlConnection = new SqlConnection(Connectionstring))
                    {
                        // The main procedure must return at least one table whose first row holds
                        // ERRORSTATUS, MESSAGE, CLIENTCODE and CODE. A second table supplies the
                        // staff rows echoed back to the caller.
                        SqlCommand objsqlCommand = new SqlCommand("AGAPT_SUPPORTSTAFF", sqlConnection);
                        objsqlCommand.CommandType = CommandType.StoredProcedure;
                        objsqlCommand.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Supportstaff.Clientcode;
                        objsqlCommand.Parameters.Add("@MEMBERCODE", SqlDbType.NVarChar).Value = Supportstaff.Membercode;
                        objsqlCommand.Parameters.Add("@STAFFTYPE", SqlDbType.NVarChar).Value = Supportstaff.Stafftype;
                        objsqlCommand.Parameters.Add("@LEVELS", SqlDbType.NVarChar).Value = Supportstaff.Levels;
                        objsqlCommand.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = Supportstaff.Createdby;
                        objsqlCommand.Parameters.Add("@MODIFIEDBY", SqlDbType.NVarChar).Value = Supportstaff.Modifiedby;
                        objsqlCommand.Parameters.Add("@STATUS", SqlDbType.NVarChar).Value = Supportstaff.Status;

                        SqlDataAdapter objsqlda = new SqlDataAdapter(objsqlCommand);
                        DataSet objds = new DataSet();
                        // Fill opens the closed connection itself and closes it again when done,
                        // so the connection is already closed afterwards; the explicit Close below
                        // leaves that state unchanged.
                        objsqlda.Fill(objds);

                        sqlConnection.Close();

                        // Only the exact string SUCCESS counts; any other value, including
                        // different casing, takes the else branch. If the procedure returned no
                        // table or no row, the indexing throws and the catch reports it.
                        if (objds.Tables[0].Rows[0]["ERRORSTATUS"].ToString() == "SUCCESS")
                        {
                            // Running counter sent as @STATUS for each child row, so the procedure
                            // receives the item's position in the list: games G1, G2 and G3 go out
                            // with 1, 2 and 3.
                            int i = 0;
                            // The code the children are linked to comes from the procedure's
                            // reply, not from the request, so a new record gets the value the
                            // database assigned.
                            string sAddsupportstaffCode = objds.Tables[0].Rows[0]["CLIENTCODE"].ToString();
                            // A null game list skips this step, and an empty list writes nothing.
                            if (Supportstaff.lstGame != null)
                            {
                                foreach (string rowGameCode in Supportstaff.lstGame)
                                {
                                    i = i + 1;

                                    objsqlCommand = new SqlCommand("AGAPT_SUPPORTSTAFF_GAME", sqlConnection);
                                    // The connection was closed after Fill, so it is reopened for
                                    // the first child call and stays open for the rest of the
                                    // loop. Reopening inside the scope enlists it again in the
                                    // same transaction.
                                    if (sqlConnection.State != ConnectionState.Open) sqlConnection.Open();
                                    objsqlCommand.CommandType = CommandType.StoredProcedure;
                                    objsqlCommand.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = sAddsupportstaffCode;
                                    // CODE is read again from the first status row on every pass;
                                    // it is the same value for each game.
                                    objsqlCommand.Parameters.Add("@CODE", SqlDbType.NVarChar).Value = objds.Tables[0].Rows[0]["CODE"].ToString();
                                    objsqlCommand.Parameters.Add("@GAMECODE", SqlDbType.NVarChar).Value = rowGameCode;
                                    objsqlCommand.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = Supportstaff.Createdby;
                                    objsqlCommand.Parameters.Add("@MODIFIEDBY", SqlDbType.NVarChar).Value = Supportstaff.Modifiedby;
                                    objsqlCommand.Parameters.Add("@STATUS", SqlDbType.NVarChar).Value = i.ToString();
                                    objsqlCommand.ExecuteNonQuery();
                                }
                            }



                            // Reset so that team positions start again at 1 rather than continuing
                            // after the last game number.
                            i = 0;
                            if (Supportstaff.lstTeam != null)
                            {
                                foreach (string rowTeamCode in Supportstaff.lstTeam)
                                {
                                    i = i + 1;
                                    if (sqlConnection.State != ConnectionState.Open) sqlConnection.Open();
                                    objsqlCommand = new SqlCommand("AGAPT_SUPPORTSTAFF_TEAM", sqlConnection);
                                    objsqlCommand.CommandType = CommandType.StoredProcedure;
                                    objsqlCommand.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = sAddsupportstaffCode;
                                    objsqlCommand.Parameters.Add("@CODE", SqlDbType.NVarChar).Value = objds.Tables[0].Rows[0]["CODE"].ToString();
                                    objsqlCommand.Parameters.Add("@TEAMCODE", SqlDbType.NVarChar).Value = rowTeamCode;
                                    objsqlCommand.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = Supportstaff.Createdby;
                                    objsqlCommand.Parameters.Add("@MODIFIEDBY", SqlDbType.NVarChar).Value = Supportstaff.Modifiedby;
                                    objsqlCommand.Parameters.Add("@STATUS", SqlDbType.NVarChar).Value = i.ToString();
                                    objsqlCommand.ExecuteNonQuery();
                                }
                            }

                            // Table 1 must exist when the status is SUCCESS. Each of its rows
                            // becomes one entry in the reply list, and the game and team lists are
                            // not filled for these entries.
                            foreach (DataRow dr in objds.Tables[1].Rows)
                            {
                                DataContract.SupportStaffParm objaddsupportstaff = new DataContract.SupportStaffParm();
                                objaddsupportstaff.Clientcode = dr["CLIENTCODE"].ToString(); ;
                                objaddsupportstaff.Membercode = dr["MEMBERCODE"].ToString();
                                objaddsupportstaff.MemberName = dr["MEMBERNAME"].ToString();
                                objaddsupportstaff.Stafftype = dr["STAFFTYPE"].ToString();
                                objaddsupportstaff.StafftypeName = dr["STAFFTYPENAME"].ToString();
                                objaddsupportstaff.Levels = dr["LEVELS"].ToString();
                                objaddsupportstaff.LevelsName = dr["LEVELSNAME"].ToString();
                                objaddsupportstaff.Createdby = dr["CREATEDBY"].ToString();
                                objaddsupportstaff.Modifiedby = dr["MODIFIEDBY"].ToString();

                                objAddSupportStaff.lstSupportStaff.Add(objaddsupportstaff);
                            }
                            // Set only after every child insert has run, so true here means the
                            // main procedure and all link inserts executed without error.
                            objAddSupportStaff.Status = true;
                            objAddSupportStaff.Message = objds.Tables[0].Rows[0]["MESSAGE"].ToString();
                        }
                        else
                        {
                            // A non-SUCCESS status skips the child inserts, and the procedure's
                            // MESSAGE is passed through unchanged.
                            objAddSupportStaff.Status = false;
                            objAddSupportStaff.Message = objds.Tables[0].Rows[0]["MESSAGE"].ToString();
                        }
                        // Reached on both branches, so whatever the main procedure did is
                        // committed even when it reported a non-SUCCESS status; only an exception
                        // prevents the commit.
                        transactionScope.Complete();
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the connection, from any procedure, or from missing tables or
                // columns all end here. The list keeps whatever rows were added before the
                // failure, while the transaction is rolled back.
                objAddSupportStaff.Status = false;
                objAddSupportStaff.Message = ex.Message.ToString();
            }
            // The result object is handed to CommonUtils.WriteJson, whose stream is the
            // operation's reply in every outcome.
            return CommonUtils.WriteJson(objAddSupportStaff);
        }


        #region INSERTSUPPORTSTAFF_GAMECLICK_DATA
        /// <summary>
        /// Loads one support staff entry for editing, looked up by client code and member code: the
        /// game codes and team codes linked to it, plus the staff rows the procedure returns.
        /// </summary>
        public System.IO.Stream FETCHGRIDSUPPORTSTAFF(DataContract.SupportStaffParm Supportstaff)
        {
            DataContract.SupportStaff_DC objSupportStaff = new DataContract.SupportStaff_DC();
            objSupportStaff.lstSupportStaff = new List<DataContract.SupportStaffParm>();

            // Scratch holder whose two lists collect game and team codes. The same list instances
            // are later assigned to every staff entry, so all entries share them, and a change
            // made through one is seen through all.
            DataContract.SupportStaffParm objlist = new DataContract.SupportStaffParm();
            objlist.lstGame = new List<string>();
            objlist.lstTeam = new List<string>();
            try
            {
                using (SqlConnection myConnection = new SqlConnection(Connectionstring))
                {
                    // The member code travels as @SUPPORTSTAFF. Both parameters are NVarChar with
                    // no length given, so their size is taken from the values supplied.
                    SqlCommand myCommand = new SqlCommand("AGAPT_SUPPORTSTAFF_GRIDCLICK", myConnection);
                    myCommand.CommandType = CommandType.StoredProcedure;
                    SqlDataAdapter myDA = new SqlDataAdapter(myCommand);
                    myCommand.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Supportstaff.Clientcode;
                    myCommand.Parameters.Add("@SUPPORTSTAFF", SqlDbType.NVarChar).Value = Supportstaff.Membercode;
                    // The connection is opened before Fill so the adapter leaves it open; it is
                    // closed right after all three result sets are read.
                    myConnection.Open();
                    DataSet myDS = new DataSet();
                    myDA.Fill(myDS);
                    myConnection.Close();
                    if (myDS != null)
                    {
                        // Result sets are read by position: table 0 holds game codes, table 1 team
                        // codes and table 2 staff rows. If the procedure returns fewer than three
                        // tables, the index throws and the catch reports it.
                        foreach (DataRow imsdr in myDS.Tables[0].Rows)
                        {

                            objlist.lstGame.Add(imsdr["GAMECODE"].ToString());
                        }
                        foreach (DataRow imsdr in myDS.Tables[1].Rows)
                        {

                            objlist.lstTeam.Add(imsdr["TEAMCODE"].ToString());
                        }
                        // Each staff row gets the full game and team lists, not a subset matched
                        // by member, so with two staff rows both carry the same codes.
                        foreach (DataRow dr in myDS.Tables[2].Rows)
                        {
                            DataContract.SupportStaffParm objaddsupportstaff = new DataContract.SupportStaffParm();
                            objaddsupportstaff.Clientcode = dr["CLIENTCODE"].ToString(); ;
                            objaddsupportstaff.Membercode = dr["MEMBERCODE"].ToString();
                            objaddsupportstaff.MemberName = dr["MEMBERNAME"].ToString();
                            objaddsupportstaff.Stafftype = dr["STAFFTYPE"].ToString();
                            objaddsupportstaff.StafftypeName = dr["STAFFTYPENAME"].ToString();
                            objaddsupportstaff.Levels = dr["LEVELS"].ToString();
                            objaddsupportstaff.LevelsName = dr["LEVELSNAME"].ToString();
                            objaddsupportstaff.Createdby = dr["CREATEDBY"].ToString();
                            objaddsupportstaff.Modifiedby = dr["MODIFIEDBY"].ToString();
                            objaddsupportstaff.lstGame = objlist.lstGame;
                            objaddsupportstaff.lstTeam = objlist.lstTeam;
                            objSupportStaff.lstSupportStaff.Add(objaddsupportstaff);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the catch sets Status and Message; a successful read leaves them at
                // whatever the result contract defaults to.
                objSupportStaff.Status = false;
                objSupportStaff.Message = ex.Message.ToString();
            }
            return CommonUtils.WriteJson(objSupportStaff);
        }
        #endregion
        #endregion


        #region ClienttMaster
        #region FETCHCLIENTMASTER
        /// <summary>
        /// Loads what the client form needs: every module and game with isChecked false, the client
        /// rows for the given code, and the user counts.
        /// </summary>
        public System.IO.Stream FETCHCLIENTMASTER(DataContract.ClientMaster Pram)
        {
            DataContract.ClientMaster_DC objclientmaster = new DataContract.ClientMaster_DC();
            objclientmaster.lstGame = new List<DataContract.ClientMaster>();
            objclientmaster.lstModule = new List<DataContract.ClientMaster>();
            objclientmaster.lstClientMaster = new List<DataContract.ClientMaster>();
            try
            {
                using (SqlConnection myConnection = new SqlConnection(Connectionstring))
                {
                    // The procedure takes only the client code. It must return at least three
                    // tables, and four when client rows are present, because the count read below
                    // uses table 3.
                    SqlCommand myCommand = new SqlCommand("AGAPT_CLIENTMASTER_FETCH", myConnection);
                    myCommand.CommandType = CommandType.StoredProcedure;
                    SqlDataAdapter myDA = new SqlDataAdapter(myCommand);
                    myCommand.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Pram.Clientcode;
                    myConnection.Open();
                    DataSet myDS = new DataSet();
                    myDA.Fill(myDS);
                    myConnection.Close();
                    if (myDS != null)
                    {
                        // Table 0 lists modules and table 1 lists games. All start unchecked here,
                        // unlike FETCHMODULECLIENTMASTER, which reads ISCHECKED from the database.
                        foreach (DataRow imsdr in myDS.Tables[0].Rows)
                        {
                            DataContract.ClientMaster objclientmaster2 = new DataContract.ClientMaster();
                            objclientmaster2.Module = imsdr["MODULECODE"].ToString();
                            objclientmaster2.ModuleName = imsdr["MODULEDESC"].ToString();
                            objclientmaster2.isChecked = false;
                            objclientmaster.lstModule.Add(objclientmaster2);
                        }
                        foreach (DataRow imsdr in myDS.Tables[1].Rows)
                        {
                            DataContract.ClientMaster objclientmaster1 = new DataContract.ClientMaster();
                            objclientmaster1.Game = imsdr["GAMECODE"].ToString();
                            objclientmaster1.GameName = imsdr["GAMEDESC"].ToString();
                            objclientmaster1.isChecked = false;
                            objclientmaster.lstGame.Add(objclientmaster1);
                        }
                        foreach (DataRow dr in myDS.Tables[2].Rows)
                        {
                            DataContract.ClientMaster objaddclientmaster = new DataContract.ClientMaster();
                            objaddclientmaster.Clientcode = dr["CLIENTCODE"].ToString(); ;
                            objaddclientmaster.Clientname = dr["CLIENTNAME"].ToString();
                            objaddclientmaster.Registernumber = dr["REGISTERNUMBER"].ToString();
                            // The stored date is turned into text, parsed back with the current
                            // culture, then printed in month, day, year order with two-digit month
                            // and day and the current culture's date separator. A null column
                            // gives an empty string, which Convert.ToDateTime cannot parse, so the
                            // whole fetch ends in the catch.
                            objaddclientmaster.RegisterDate = Convert.ToDateTime(dr["REGISTERDATE"].ToString()).ToString("MM/dd/yyyy");
                            objaddclientmaster.Clientlogo = dr["CLIENTLOGO"].ToString();
                            objaddclientmaster.Emailid = dr["EMAILID"].ToString();
                            objaddclientmaster.Website = dr["WEBSITE"].ToString();
                            objaddclientmaster.Numberofusers = dr["NUMBEROFUSERS"].ToString();
                            objaddclientmaster.Contactperson = dr["CONTACTPERSON"].ToString();
                            // A stored 0 means no number. This matches INSERTCLIENTMASTER, which
                            // sends 0 when the field is empty, so the round trip gives back an
                            // empty string.
                            objaddclientmaster.Contactnumber1 = dr["CONTACTNUMBER1"].ToString() == "0" ? "" : dr["CONTACTNUMBER1"].ToString();
                            objaddclientmaster.Contactnumber2 = dr["CONTACTNUMBER2"].ToString() == "0" ? "" : dr["CONTACTNUMBER2"].ToString();
                            objaddclientmaster.Address1 = dr["ADDRESS1"].ToString();
                            objaddclientmaster.Address2 = dr["ADDRESS2"].ToString();
                            objaddclientmaster.City = dr["CITY"].ToString();
                            objaddclientmaster.State = dr["STATE"].ToString();
                            objaddclientmaster.Country = dr["COUNTRY"].ToString();
                            objaddclientmaster.Pincode = dr["PINCODE"].ToString();
                            objaddclientmaster.Createdby = dr["CREATEDBY"].ToString();
                            objaddclientmaster.Modifiedby = dr["MODIFIEDBY"].ToString();
                            objclientmaster.lstClientMaster.Add(objaddclientmaster);
                        }
                        // The counts are read only when table 2 has client rows, but they come
                        // from the first row of table 3. A blank value becomes 0, and a
                        // non-numeric one throws in int.Parse.
                        if (myDS.Tables[2].Rows.Count > 0)
                        {
                            objclientmaster.NoofUserGivenclient = string.IsNullOrEmpty(myDS.Tables[3].Rows[0]["NUMBEROFUSERS"].ToString()) ? 0 : int.Parse(myDS.Tables[3].Rows[0]["NUMBEROFUSERS"].ToString());
                            objclientmaster.NoofUser =  string.IsNullOrEmpty(myDS.Tables[3].Rows[0]["USERCOUNT"].ToString()) ? 0 : int.Parse(myDS.Tables[3].Rows[0]["USERCOUNT"].ToString());
                        } 
                    }
                }
            }
            catch (Exception ex)
            {
                objclientmaster.Status = false;
                objclientmaster.Message = ex.Message.ToString();
            }
            return CommonUtils.WriteJson(objclientmaster);
        }
        #endregion

        #region INSERTCLIENTMASTER
        /// <summary>
        /// Saves a client and the modules and games ticked for it in one transaction, then returns
        /// the client rows and user counts the procedure reports.
        /// </summary>
        public System.IO.Stream INSERTCLIENTMASTER(DataContract.ClientMaster Clientmaster)
        {
            DataContract.ClientMaster_DC objInsertclientmaster = new DataContract.ClientMaster_DC();
            objInsertclientmaster.lstGame = new List<DataContract.ClientMaster>();
            objInsertclientmaster.lstModule = new List<DataContract.ClientMaster>();
            objInsertclientmaster.lstClientMaster = new List<DataContract.ClientMaster>();
            try
            {
                // Disposing without Complete rolls back the client row together with any module or
                // game rows already written.
                using (TransactionScope transactionScope = new TransactionScope())
                {

                    using (SqlConnection sqlConnection = new SqlConnection(Connectionstring))
                    {
                        // The main procedure receives every client field plus Status. Its reply is
                        // read as a status row in table 0, client rows in table 1 and counts in
                        // table 2.
                        SqlCommand objsqlCommand = new SqlCommand("AGAPT_CLIENTMASTER", sqlConnection);
                        objsqlCommand.CommandType = CommandType.StoredProcedure;
                        objsqlCommand.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Clientmaster.Clientcode;
                        // Trim is called on the name directly, so a null Clientname throws here
                        // before any procedure runs, and the request is reported as failed.
                        objsqlCommand.Parameters.Add("@CLIENTNAME", SqlDbType.NVarChar).Value = Clientmaster.Clientname.Trim();
                        objsqlCommand.Parameters.Add("@REGISTERNUMBER", SqlDbType.NVarChar).Value = Clientmaster.Registernumber;
                        // The value is converted to a date when the command runs. A value that
                        // cannot be converted fails the whole save through the catch.
                        objsqlCommand.Parameters.Add("@REGISTERDATE", SqlDbType.Date).Value = Clientmaster.RegisterDate;
                        objsqlCommand.Parameters.Add("@CLIENTLOGO", SqlDbType.NVarChar).Value = Clientmaster.Clientlogo;
                        objsqlCommand.Parameters.Add("@EMAILID", SqlDbType.NVarChar).Value = Clientmaster.Emailid;
                        objsqlCommand.Parameters.Add("@WEBSITE", SqlDbType.NVarChar).Value = Clientmaster.Website;
                        // An empty user count or contact number goes in as the text 0, so those
                        // columns never receive an empty string. The fetches map a 0 contact
                        // number back to empty.
                        objsqlCommand.Parameters.Add("@NUMBEROFUSERS", SqlDbType.NVarChar).Value = string.IsNullOrEmpty(Clientmaster.Numberofusers) ? "0" : Clientmaster.Numberofusers;
                        objsqlCommand.Parameters.Add("@CONTACTPERSON", SqlDbType.NVarChar).Value = Clientmaster.Contactperson;
                        objsqlCommand.Parameters.Add("@CONTACTNUMBER1", SqlDbType.NVarChar).Value = string.IsNullOrEmpty(Clientmaster.Contactnumber1) ? "0" : Clientmaster.Contactnumber1;
                        objsqlCommand.Parameters.Add("@CONTACTNUMBER2", SqlDbType.NVarChar).Value = string.IsNullOrEmpty(Clientmaster.Contactnumber2) ? "0" : Clientmaster.Contactnumber2;
                        objsqlCommand.Parameters.Add("@ADDRESS1", SqlDbType.NVarChar).Value = Clientmaster.Address1;
                        objsqlCommand.Parameters.Add("@ADDRESS2", SqlDbType.NVarChar).Value = Clientmaster.Address2;
                        objsqlCommand.Parameters.Add("@CITY", SqlDbType.NVarChar).Value = Clientmaster.City;
                        objsqlCommand.Parameters.Add("@STATE", SqlDbType.NVarChar).Value = Clientmaster.State;
                        objsqlCommand.Parameters.Add("@COUNTRY", SqlDbType.NVarChar).Value = Clientmaster.Country;
                        // An empty pincode becomes 0; anything else must parse as an int. So
                        // 056001 goes in as 56001, losing the leading zero, while a code
                        // containing letters throws FormatException before the procedure runs.
                        objsqlCommand.Parameters.Add("@PINCODE", SqlDbType.Int).Value = string.IsNullOrEmpty(Clientmaster.Pincode) ? 0 : int.Parse(Clientmaster.Pincode);
                        objsqlCommand.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = Clientmaster.Createdby;
                        objsqlCommand.Parameters.Add("@MODIFIEDBY", SqlDbType.NVarChar).Value = Clientmaster.Modifiedby;
                        objsqlCommand.Parameters.Add("@STATUS", SqlDbType.NVarChar).Value = Clientmaster.Status;

                        SqlDataAdapter objsqlda = new SqlDataAdapter(objsqlCommand);
                        DataSet objds = new DataSet();
                        objsqlda.Fill(objds);

                        sqlConnection.Close();

                        // Row 0 of table 0 carries ERRORSTATUS, MESSAGE and the CLIENTCODE that
                        // modules and games are linked to; only SUCCESS leads to the child
                        // inserts.
                        if (objds.Tables[0].Rows[0]["ERRORSTATUS"].ToString() == "SUCCESS")
                        {
                            int i = 0;
                            string sAddClientcode = objds.Tables[0].Rows[0]["CLIENTCODE"].ToString();

                            // lstModule must not be null. Only entries with isChecked true are
                            // written, and the counter counts those alone, so ticking the second
                            // and fourth of four modules sends 1 and 2.
                            foreach (DataContract.ClientMaster objModule in Clientmaster.lstModule)
                            {
                                var dr = objModule;
                                if (dr.isChecked)
                                {
                                    i = i + 1;

                                    objsqlCommand = new SqlCommand("AGAPT_CLIENTMASTER_MODULE", sqlConnection);
                                    // Reopened because Fill closed the connection; later passes
                                    // find it already open.
                                    if (sqlConnection.State != ConnectionState.Open) sqlConnection.Open();
                                    objsqlCommand.CommandType = CommandType.StoredProcedure;
                                    objsqlCommand.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = sAddClientcode;
                                    objsqlCommand.Parameters.Add("@MODULECODE", SqlDbType.NVarChar).Value = dr.Module;
                                    objsqlCommand.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = Clientmaster.Createdby;
                                    objsqlCommand.Parameters.Add("@MODIFIEDBY", SqlDbType.NVarChar).Value = Clientmaster.Modifiedby;
                                    objsqlCommand.Parameters.Add("@STATUS", SqlDbType.NVarChar).Value = i.ToString();
                                    objsqlCommand.ExecuteNonQuery();
                                }
                            }



                            // The counter restarts so game positions are numbered from 1
                            // independently of the modules. lstGame must not be null either.
                            i = 0;
                            foreach (DataContract.ClientMaster objGame in Clientmaster.lstGame)
                            {
                                var dg = objGame;
                                if (dg.isChecked)
                                {
                                    i = i + 1;
                                    if (sqlConnection.State != ConnectionState.Open) sqlConnection.Open();

                                    objsqlCommand = new SqlCommand("AGAPT_CLIENTMASTER_GAME", sqlConnection);
                                    objsqlCommand.CommandType = CommandType.StoredProcedure;
                                    objsqlCommand.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = sAddClientcode;
                                    objsqlCommand.Parameters.Add("@GAMECODE", SqlDbType.NVarChar).Value = dg.Game;
                                    objsqlCommand.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = Clientmaster.Createdby;
                                    objsqlCommand.Parameters.Add("@MODIFIEDBY", SqlDbType.NVarChar).Value = Clientmaster.Modifiedby;
                                    objsqlCommand.Parameters.Add("@STATUS", SqlDbType.NVarChar).Value = i.ToString();
                                    objsqlCommand.ExecuteNonQuery();
                                }
                            }

                            // Table 1 holds the client rows echoed back on success. Their dates
                            // and contact numbers go through the same conversions as in
                            // FETCHCLIENTMASTER.
                            foreach (DataRow dr in objds.Tables[1].Rows)
                            {
                                DataContract.ClientMaster objInsertclientmaster1 = new DataContract.ClientMaster();
                                objInsertclientmaster1.Clientcode = dr["CLIENTCODE"].ToString(); ;
                                objInsertclientmaster1.Clientname = dr["CLIENTNAME"].ToString();
                                objInsertclientmaster1.Registernumber = dr["REGISTERNUMBER"].ToString();
                                objInsertclientmaster1.RegisterDate = Convert.ToDateTime(dr["REGISTERDATE"].ToString()).ToString("MM/dd/yyyy");
                                objInsertclientmaster1.Clientlogo = dr["CLIENTLOGO"].ToString();
                                objInsertclientmaster1.Emailid = dr["EMAILID"].ToString();
                                objInsertclientmaster1.Website = dr["WEBSITE"].ToString();
                                objInsertclientmaster1.Numberofusers = dr["NUMBEROFUSERS"].ToString();
                                objInsertclientmaster1.Contactperson = dr["CONTACTPERSON"].ToString();
                                objInsertclientmaster1.Contactnumber1 = dr["CONTACTNUMBER1"].ToString() == "0" ? "" : dr["CONTACTNUMBER1"].ToString();
                                objInsertclientmaster1.Contactnumber2 = dr["CONTACTNUMBER2"].ToString() == "0" ? "" : dr["CONTACTNUMBER2"].ToString();
                                objInsertclientmaster1.Address1 = dr["ADDRESS1"].ToString();
                                objInsertclientmaster1.Address2 = dr["ADDRESS2"].ToString();
                                objInsertclientmaster1.City = dr["CITY"].ToString();
                                objInsertclientmaster1.State = dr["STATE"].ToString();
                                objInsertclientmaster1.Country = dr["COUNTRY"].ToString();
                                objInsertclientmaster1.Pincode = dr["PINCODE"].ToString();
                                objInsertclientmaster1.Createdby = dr["CREATEDBY"].ToString();
                                objInsertclientmaster1.Modifiedby = dr["MODIFIEDBY"].ToString();
                                objInsertclientmaster.lstClientMaster.Add(objInsertclientmaster1);
                            }
                            objInsertclientmaster.Status = true;
                            objInsertclientmaster.Message = objds.Tables[0].Rows[0]["MESSAGE"].ToString();
                        }
                        else
                        {
                            objInsertclientmaster.Status = false;
                            objInsertclientmaster.Message = objds.Tables[0].Rows[0]["MESSAGE"].ToString();
                        }

                        // The counts are read from table 2 in both outcomes, so a rejected save
                        // can still report them. The index throws if the procedure returned fewer
                        // than three tables.
                        if (objds.Tables[2].Rows.Count > 0)
                        {
                            objInsertclientmaster.NoofUserGivenclient = string.IsNullOrEmpty(objds.Tables[2].Rows[0]["NUMBEROFUSERS"].ToString()) ? 0 : int.Parse(objds.Tables[2].Rows[0]["NUMBEROFUSERS"].ToString());
                            objInsertclientmaster.NoofUser =  string.IsNullOrEmpty(objds.Tables[2].Rows[0]["USERCOUNT"].ToString()) ? 0 : int.Parse(objds.Tables[2].Rows[0]["USERCOUNT"].ToString());
                        } 
                        // Commits on either branch. Only an exception, including one from the
                        // count parsing above, leads to rollback.
                        transactionScope.Complete();
                    }
                }
            }
            catch (Exception ex)
            {
                // The returned list may hold client rows mapped before the failure, even though
                // the transaction was rolled back.
                objInsertclientmaster.Status = false;
                objInsertclientmaster.Message = ex.Message.ToString();
            }
            return CommonUtils.WriteJson(objInsertclientmaster);
        }
        #endregion


        #region FETCHMODULECLIENTMASTER
        /// <summary>
        /// Loads the module and game lists for one client, with each entry's isChecked taken from
        /// the database, plus the user counts, so the form can be refilled when a client is
        /// selected.
        /// </summary>
        public System.IO.Stream FETCHMODULECLIENTMASTER(DataContract.ClientMaster Pram)
        {
            DataContract.ClientMaster_DC objclientmaster = new DataContract.ClientMaster_DC();
            objclientmaster.lstGame = new List<DataContract.ClientMaster>();
            objclientmaster.lstModule = new List<DataContract.ClientMaster>();
            objclientmaster.lstClientMaster = new List<DataContract.ClientMaster>();
            try
            {
                using (SqlConnection myConnection = new SqlConnection(Connectionstring))
                {
                    SqlCommand myCommand = new SqlCommand("AGAPT_CLIENTMASTER_GRIDCLICK", myConnection);
                    myCommand.CommandType = CommandType.StoredProcedure;
                    SqlDataAdapter myDA = new SqlDataAdapter(myCommand);
                    myCommand.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Pram.Clientcode;
                    myConnection.Open();
                    DataSet myDS = new DataSet();
                    myDA.Fill(myDS);
                    myConnection.Close();
                    if (myDS != null)
                    {
                        foreach (DataRow imsdr in myDS.Tables[0].Rows)
                        {
                            DataContract.ClientMaster objclientmaster2 = new DataContract.ClientMaster();
                            objclientmaster2.Module = imsdr["MODULECODE"].ToString();
                            objclientmaster2.ModuleName = imsdr["MODULEDESC"].ToString();
                            // Only the exact text 1 marks an entry as checked; 0, null or any
                            // other value leaves it unchecked.
                            objclientmaster2.isChecked = imsdr["ISCHECKED"].ToString() == "1" ? true : false;

                            objclientmaster.lstModule.Add(objclientmaster2);
                        }

                        foreach (DataRow imsdr in myDS.Tables[1].Rows)
                        {
                            DataContract.ClientMaster objclientmaster1 = new DataContract.ClientMaster();
                            objclientmaster1.Game = imsdr["GAMECODE"].ToString();
                            objclientmaster1.GameName = imsdr["GAMEDESC"].ToString();
                            // Games follow the same rule as modules, so the two lists can be sent
                            // straight back to INSERTCLIENTMASTER, which writes only the checked
                            // entries.
                            objclientmaster1.isChecked = imsdr["ISCHECKED"].ToString() == "1" ? true : false;

                            objclientmaster.lstGame.Add(objclientmaster1);
                        }

                        // Here the guard and the read use the same table, table 2. A blank value
                        // gives 0, and non-numeric text throws into the catch.
                        if (myDS.Tables[2].Rows.Count > 0)
                        {
                            objclientmaster.NoofUserGivenclient = string.IsNullOrEmpty(myDS.Tables[2].Rows[0]["NUMBEROFUSERS"].ToString()) ? 0 : int.Parse(myDS.Tables[2].Rows[0]["NUMBEROFUSERS"].ToString());
                            objclientmaster.NoofUser =  string.IsNullOrEmpty(myDS.Tables[2].Rows[0]["USERCOUNT"].ToString()) ? 0 : int.Parse(myDS.Tables[2].Rows[0]["USERCOUNT"].ToString());
                        } 
                    }
                }
            }
            catch (Exception ex)
            {
                // As in the other fetches, Status and Message change only on failure, and the
                // lists then keep any entries added before the exception.
                objclientmaster.Status = false;
                objclientmaster.Message = ex.Message.ToString();
            }
            return CommonUtils.WriteJson(objclientmaster);
        }
        #endregion
        #endregion

        
    }
}
