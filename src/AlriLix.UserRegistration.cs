/*
 * Provides service methods for assessment trial calculation, role maintenance and user
 * registration. Each method runs one or more SQL Server stored procedures and maps their result
 * tables, by position, into a data-contract object that is serialized to a JSON stream. Every
 * method builds its response object first and fills it inside a try block. On any exception it
 * sets Status to false with the exception message and still returns the serialized response,
 * possibly with lists partly filled. The two writing methods, ROLEMASTER and
 * INSERTUSERREGISTRATION, run inside a TransactionScope that is completed only after all result
 * tables were read, so an exception before that point rolls back every command sent on the
 * connection. The read methods depend on the procedures returning their result sets in a fixed
 * order, because tables are addressed by index rather than by name.
 */
using ALRILIX.DataContract;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Transactions;

namespace ALRILIX
{

    public partial class AlriLix : IAlriLix
    {
        /// <summary>
        /// Runs the trial-calculation fetch procedure with client, module and test codes plus nine
        /// trial values. It returns one entry per result row, each carrying only the TRIALVALUE
        /// column as text in Value, with the entry's other fields left at their defaults.
        /// </summary>
        public Stream ASSESSMENTENTRYGOALCALU(AssessmentEntryTestCal InputValues)
        {
            TestCal_DC AssessmentenrtyTestCaldetails = new TestCal_DC();
            AssessmentenrtyTestCaldetails.lstTestSC = new List<AssessmentEntryTestCal>();
            try
            {
                using (SqlConnection cnn = new SqlConnection(Connectionstring))
                {
                    SqlCommand cmd = new SqlCommand("AGAPT_ASSESSMENTENTRYTESTCAL_FETCH", cnn);
                    // The adapter keeps a reference to cmd, so the parameters and CommandType set
                    // after this line still apply when Fill runs.
                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    cnn.Open();

                    cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = InputValues.Clientcode;
                    cmd.Parameters.Add("@MODULECODE", SqlDbType.NVarChar).Value = InputValues.ModuleCode;
                    cmd.Parameters.Add("@TESTCODE", SqlDbType.NVarChar).Value = InputValues.Testcode;

                    // Convert.ToDecimal maps a null trial to 0, while text that does not parse as
                    // a number in the current culture throws and ends in the catch below. Example:
                    // a trial of "12.5" is sent as 12.5, and a missing one as 0.
                    cmd.Parameters.Add("@TRIAL1", SqlDbType.Decimal).Value = Convert.ToDecimal(InputValues.Trail1);
                    cmd.Parameters.Add("@TRIAL2", SqlDbType.Decimal).Value = Convert.ToDecimal(InputValues.Trail2);
                    cmd.Parameters.Add("@TRIAL3", SqlDbType.Decimal).Value = Convert.ToDecimal(InputValues.Trail3);
                    cmd.Parameters.Add("@TRIAL4", SqlDbType.Decimal).Value = Convert.ToDecimal(InputValues.Trail4);
                    cmd.Parameters.Add("@TRIAL5", SqlDbType.Decimal).Value = Convert.ToDecimal(InputValues.Trail5);
                    cmd.Parameters.Add("@TRIAL6", SqlDbType.Decimal).Value = Convert.ToDecimal(InputValues.Trail6);
                    cmd.Parameters.Add("@TRIAL7", SqlDbType.Decimal).Value = Convert.ToDecimal(InputValues.Trail7);
                    cmd.Parameters.Add("@TRIAL8", SqlDbType.Decimal).Value = Convert.ToDecimal(InputValues.Trail8);
                    cmd.Parameters.Add("@TRIAL9", SqlDbType.Decimal).Value = Convert.ToDecimal(InputValues.Trail9);

                    cmd.CommandType = CommandType.StoredProcedure;

                    DataSet ds = new DataSet();
                    // Fill runs the procedure, but only the first result table is read below, so
                    // any extra result sets are ignored.
                    da.Fill(ds);
                    cnn.Close();
                    if (ds != null)
                    {
                        // If the procedure returns no result set, Tables[0] throws and the catch
                        // reports the failure. Otherwise there is one entry per row, kept in the
                        // order the procedure returned them.
                        foreach (DataRow item in ds.Tables[0].Rows)
                        {
                            AssessmentEntryTestCal Tempdetails = new AssessmentEntryTestCal();

                            Tempdetails.Value = item["TRIALVALUE"].ToString();

                            AssessmentenrtyTestCaldetails.lstTestSC.Add(Tempdetails);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure from conversion, connection or column lookup ends here, and rows
                // mapped before the exception stay in lstTestSC.
                AssessmentenrtyTestCaldetails.Status = false;
                AssessmentenrtyTestCaldetails.Message = ex.Message.ToString();
            }
            // The response is serialized even after a failure, so callers must check Status and
            // Message rather than expect an exception.
            return CommonUtils.WriteJson(AssessmentenrtyTestCaldetails);
        }

        /// <summary>
        /// Saves or lists roles through one procedure. A non-empty Status string selects the save
        /// path, where the first result table carries an outcome row and the second the refreshed
        /// role list. An empty Status selects list mode, where the first table is the role list
        /// itself.
        /// </summary>
        public Stream ROLEMASTER(RoleMaster Rolemaster)
        {
            RoleMaster_DC ROLEMASTERdetails = new RoleMaster_DC();
            ROLEMASTERdetails.lstRoleMaster = new List<RoleMaster>();
            try
            {
                // The connection is opened inside the scope and so enlists in its ambient
                // transaction. The procedure's writes are committed only when Complete runs, and
                // leaving the scope through an exception rolls them back.
                using (TransactionScope transactionscope = new TransactionScope())
                {
                    using (SqlConnection cnn = new SqlConnection(Connectionstring))
                    {
                        cnn.Open();
                        SqlCommand cmd = new SqlCommand("AGAPT_ROLEMASTER", cnn);
                        cmd.CommandType = System.Data.CommandType.StoredProcedure;

                        cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Rolemaster.Clientcode;
                        cmd.Parameters.Add("@ROLECODE", SqlDbType.NVarChar).Value = Rolemaster.Rolecode;
                        cmd.Parameters.Add("@ROLE", SqlDbType.NVarChar).Value = Rolemaster.Role;

                        cmd.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = Rolemaster.Createdby;
                        cmd.Parameters.Add("@MODIFIEDBY", SqlDbType.NVarChar).Value = Rolemaster.Modifiedby;
                        cmd.Parameters.Add("@STATUS", SqlDbType.NVarChar).Value = Rolemaster.Status;

                        SqlDataAdapter da = new SqlDataAdapter(cmd);

                        DataSet ds = new DataSet();

                        da.Fill(ds);

                        // Only an exactly empty string picks list mode. A null Status is not equal
                        // to string.Empty, so it takes the save path, which then needs an outcome
                        // row in table 0.
                        if (Rolemaster.Status != string.Empty)
                        {
                            // An ERRORNO of "AGAPT004" is the one value treated as failure. Any
                            // other code, including an empty one, yields Status true, and MESSAGE
                            // is passed through as given.
                            ROLEMASTERdetails.Status = ds.Tables[0].Rows[0]["ERRORNO"].ToString() == "AGAPT004" ? false : true;
                            ROLEMASTERdetails.Message = ds.Tables[0].Rows[0]["MESSAGE"].ToString();

                            // Table 1 holds the role rows after the save. Each becomes a
                            // RoleMaster with code, name, audit users and client code, and the
                            // request's own Status is not copied onto the rows.
                            foreach (DataRow item in ds.Tables[1].Rows)
                            {
                                RoleMaster Tempdetails = new RoleMaster();

                                Tempdetails.Rolecode = item["ROLECODE"].ToString();
                                Tempdetails.Role = item["ROLE"].ToString();

                                Tempdetails.Createdby = item["CREATEDBY"].ToString();
                                Tempdetails.Modifiedby = item["MODIFIEDBY"].ToString();
                                Tempdetails.Clientcode = item["CLIENTCODE"].ToString();

                                ROLEMASTERdetails.lstRoleMaster.Add(Tempdetails);
                            }
                        }
                        else
                        {
                            // In list mode the roles come back in the first and only table read.
                            foreach (DataRow item in ds.Tables[0].Rows)
                            {
                                RoleMaster Tempdetails = new RoleMaster();

                                Tempdetails.Rolecode = item["ROLECODE"].ToString();
                                Tempdetails.Role = item["ROLE"].ToString();

                                Tempdetails.Createdby = item["CREATEDBY"].ToString();
                                Tempdetails.Modifiedby = item["MODIFIEDBY"].ToString();
                                Tempdetails.Clientcode = item["CLIENTCODE"].ToString();

                                ROLEMASTERdetails.lstRoleMaster.Add(Tempdetails);
                            }
                        }
                        // This is reached only after all rows were mapped, so a missing column or
                        // table leaves the transaction uncompleted and the save is undone.
                        transactionscope.Complete();
                    }
                }
            }
            catch (System.Exception ex)
            {
                // The message is the exception text, and lstRoleMaster may still hold rows mapped
                // before the failure.
                ROLEMASTERdetails.Status = false;
                ROLEMASTERdetails.Message = ex.Message.ToString();
            }
            return CommonUtils.WriteJson(ROLEMASTERdetails);
        }

        /// <summary>
        /// Loads what a registration screen needs in one call. Five result tables are mapped in
        /// order to roles, members, genders, registered users and super-admin clients, and two user
        /// counts are read from the last table.
        /// </summary>
        public Stream FETCHUSERREGISTRATION(Userregistration Pram)
        {
            Userregistration_DC FETCHUSERREGISTRATIONdetails = new Userregistration_DC();
            FETCHUSERREGISTRATIONdetails.lstUserregistration = new List<Userregistration>();
            FETCHUSERREGISTRATIONdetails.lstRole = new List<Userregistration>();
            FETCHUSERREGISTRATIONdetails.lstMember = new List<Userregistration>();
            FETCHUSERREGISTRATIONdetails.lstGender = new List<Userregistration>();
            FETCHUSERREGISTRATIONdetails.lstSuperAdminClient = new List<Userregistration>();

            try
            {
                using (SqlConnection cnn = new SqlConnection(Connectionstring))
                {
                    SqlCommand cmd = new SqlCommand("AGAPT_USERREGISTRATION_FETCH", cnn);
                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    cnn.Open();

                    cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Pram.Clientcode;
                    // The flag travels as the text "1" or "0", matching the NVarChar parameter
                    // type.
                    cmd.Parameters.Add("@ISSUPERADMIN", SqlDbType.NVarChar).Value = Pram.isSuperAdmin ? "1" : "0";

                    cmd.CommandType = CommandType.StoredProcedure;

                    DataSet ds = new DataSet();
                    da.Fill(ds);
                    cnn.Close();

                    if (ds != null)
                    {

                        foreach (DataRow item in ds.Tables[0].Rows)
                        {
                            // For a super admin, only the role whose code is exactly "ROL0000001"
                            // is kept and every other role row is skipped. For other callers, all
                            // roles from table 0 are listed. Example: rows ROL0000001 and
                            // ROL0000002 give one entry for a super admin and two otherwise.
                            if (Pram.isSuperAdmin)
                            {
                                if (item["ROLECODE"].ToString() == "ROL0000001")
                                {
                                    Userregistration Tempdetails = new Userregistration();

                                    Tempdetails.Rolecode = item["ROLECODE"].ToString();
                                    Tempdetails.Role = item["ROLE"].ToString();

                                    FETCHUSERREGISTRATIONdetails.lstRole.Add(Tempdetails);
                                }
                            }
                            else
                            {
                                Userregistration Tempdetails = new Userregistration();

                                Tempdetails.Rolecode = item["ROLECODE"].ToString();
                                Tempdetails.Role = item["ROLE"].ToString();

                                FETCHUSERREGISTRATIONdetails.lstRole.Add(Tempdetails);
                            }
                        }

                        // Table 1 feeds the member list with code and name only.
                        foreach (DataRow item in ds.Tables[1].Rows)
                        {
                            Userregistration Tempdetails = new Userregistration();

                            Tempdetails.Membercode = item["MEMBERCODE"].ToString();
                            Tempdetails.Membername = item["MEMBERNAME"].ToString();

                            FETCHUSERREGISTRATIONdetails.lstMember.Add(Tempdetails);
                        }

                        // Table 2 feeds the gender choices. Code and description go into Gender
                        // and GenderName so they line up with the same fields on user rows.
                        foreach (DataRow item in ds.Tables[2].Rows)
                        {
                            Userregistration Tempdetails = new Userregistration();

                            Tempdetails.Gender = item["GENDERCODE"].ToString();
                            Tempdetails.GenderName = item["GENDERDESC"].ToString();

                            FETCHUSERREGISTRATIONdetails.lstGender.Add(Tempdetails);
                        }

                        // Table 3 holds the registered users. Each column is read by name, so a
                        // renamed or missing column throws and ends in the catch, keeping the
                        // lists filled so far.
                        foreach (DataRow item in ds.Tables[3].Rows)
                        {
                            Userregistration Tempdetails = new Userregistration();


                            Tempdetails.ClientName = item["CLIENTNAME"].ToString();
                            Tempdetails.Clientcode = item["CLIENTCODE"].ToString();
                            Tempdetails.Usercode = item["USERCODE"].ToString();
                            Tempdetails.Username = item["USERNAME"].ToString();
                            Tempdetails.Loginid = item["LOGINID"].ToString();
                            // The password column is not read here, so every listed user goes out
                            // with an empty password.
                            Tempdetails.Password = string.Empty;
                            Tempdetails.Userreferencecode = item["USERREFERENCECODE"].ToString();
                            Tempdetails.Associationid = item["ASSOCIATIONID"].ToString();
                            Tempdetails.Dob = item["DOB"].ToString();
                            Tempdetails.Gender = item["GENDER"].ToString();
                            Tempdetails.GenderName = item["GENDERNAME"].ToString();
                            Tempdetails.Fathername = item["FATHERNAME"].ToString();
                            Tempdetails.Nationality = item["NATIONALITY"].ToString();
                            Tempdetails.Birthplace = item["BIRTHPLACE"].ToString();
                            Tempdetails.Birthproof = item["BIRTHPROOF"].ToString();
                            Tempdetails.Occupation = item["OCCUPATION"].ToString();
                            Tempdetails.Address1 = item["ADDRESS1"].ToString();
                            Tempdetails.Address2 = item["ADDRESS2"].ToString();
                            Tempdetails.City = item["CITY"].ToString();
                            Tempdetails.State = item["STATE"].ToString();
                            Tempdetails.Country = item["COUNTRY"].ToString();
                            Tempdetails.Pincode = item["PINCODE"].ToString();
                            Tempdetails.Contactnumber1 = item["CONTACTNUMBER1"].ToString();
                            Tempdetails.Contactnumber2 = item["CONTACTNUMBER2"].ToString();
                            Tempdetails.Emailid = item["EMAILID"].ToString();
                            Tempdetails.Photo = item["PHOTO"].ToString();
                            Tempdetails.Fcmid = item["FCMID"].ToString();
                            Tempdetails.Recordstatus = item["RECORDSTATUS"].ToString();
                            Tempdetails.Createdby = item["CREATEDBY"].ToString();
                            Tempdetails.Createddate = item["CREATEDDATE"].ToString();
                            Tempdetails.Modifiedby = item["MODIFIEDBY"].ToString();
                            Tempdetails.Modifieddate = item["MODIFIEDDATE"].ToString();
                            // The column name ASSOCIATINNAME is used as the procedure spells it,
                            // and changing it here alone breaks the lookup.
                            Tempdetails.Associationname = item["ASSOCIATINNAME"].ToString();
                            Tempdetails.Associationmembername = item["ASSOCIATIONMEMBERNAME"].ToString();

                            FETCHUSERREGISTRATIONdetails.lstUserregistration.Add(Tempdetails);
                        }

                        // Table 4 lists the clients a super admin may register users under. Its
                        // CLIENTCODE and CLIENTNAME go into separate SuperAdmin fields so they do
                        // not overwrite the user fields.
                        foreach (DataRow item in ds.Tables[4].Rows)
                        {
                            Userregistration Tempdetails = new Userregistration();

                            Tempdetails.SuperAdminClient = item["CLIENTCODE"].ToString();
                            Tempdetails.SuperAdminClientname = item["CLIENTNAME"].ToString();

                            FETCHUSERREGISTRATIONdetails.lstSuperAdminClient.Add(Tempdetails);
                        }

                        // Both counts come from the first row of table 4. If that table has no
                        // rows, Rows[0] throws and the response is marked as failed even though
                        // its lists are already filled. A DBNull or empty value makes int.Parse
                        // throw the same way.
                        FETCHUSERREGISTRATIONdetails.NoofUserGivenclient = int.Parse(ds.Tables[4].Rows[0]["NUMBEROFUSERS"].ToString());
                        FETCHUSERREGISTRATIONdetails.NoofUser = int.Parse(ds.Tables[4].Rows[0]["USERCOUNT"].ToString());
                    }
                }
            }
            catch (System.Exception ex)
            {
                FETCHUSERREGISTRATIONdetails.Status = false;
                FETCHUSERREGISTRATIONdetails.Message = ex.Message.ToString();
            }
            return CommonUtils.WriteJson(FETCHUSERREGISTRATIONdetails);
        }

        /// <summary>
        /// Saves one user and then that user's roles, all in one transaction on one connection. The
        /// user procedure returns an outcome row in table 0 and counts in table 2. Only when
        /// ERRORSTATUS is SUCCESS are the role codes sent, one call per non-empty code, and the
        /// call for the last entry also returns the refreshed user list.
        /// </summary>
        public Stream INSERTUSERREGISTRATION(Userregistration Userdetails)
        {
            Userregistration_DC INSERTUSERREGISTRATIONdetails = new Userregistration_DC();
            INSERTUSERREGISTRATIONdetails.lstUserregistration = new List<Userregistration>();

            try
            {
                using (TransactionScope transactionscope = new TransactionScope())
                {
                    using (SqlConnection cnn = new SqlConnection(Connectionstring))
                    {
                        cnn.Open();
                        SqlCommand cmd = new SqlCommand("AGAPT_USERREGISTRATION_INSERT", cnn);
                        cmd.CommandType = System.Data.CommandType.StoredProcedure;

                        // A super admin registers users under the client chosen in
                        // SuperAdminClient, and everyone else under their own Clientcode.
                        cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Userdetails.isSuperAdmin == true ? Userdetails.SuperAdminClient : Userdetails.Clientcode;

                        cmd.Parameters.Add("@USERCODE", SqlDbType.NVarChar).Value = Userdetails.Usercode;
                        cmd.Parameters.Add("@USERNAME", SqlDbType.NVarChar).Value = Userdetails.Username;
                        cmd.Parameters.Add("@LOGINID", SqlDbType.NVarChar).Value = Userdetails.Loginid;
                        cmd.Parameters.Add("@PASSWORD", SqlDbType.NVarChar).Value = Userdetails.Password;
                        cmd.Parameters.Add("@USERREFERENCECODE", SqlDbType.NVarChar).Value = Userdetails.Userreferencecode;
                        cmd.Parameters.Add("@ASSOCIATIONID", SqlDbType.NVarChar).Value = Userdetails.Associationid;
                        // Convert.ToDateTime maps a null Dob to DateTime.MinValue, which is below
                        // the earliest SQL datetime value, so the call fails and ends in the
                        // catch. Unparsable text throws there too.
                        cmd.Parameters.Add("@DOB", SqlDbType.DateTime).Value = Convert.ToDateTime(Userdetails.Dob);
                        cmd.Parameters.Add("@GENDER", SqlDbType.NVarChar).Value = Userdetails.Gender;
                        cmd.Parameters.Add("@FATHERNAME", SqlDbType.NVarChar).Value = Userdetails.Fathername;
                        cmd.Parameters.Add("@NATIONALITY", SqlDbType.NVarChar).Value = Userdetails.Nationality;
                        cmd.Parameters.Add("@BIRTHPLACE", SqlDbType.NVarChar).Value = Userdetails.Birthplace;
                        cmd.Parameters.Add("@BIRTHPROOF", SqlDbType.NVarChar).Value = Userdetails.Birthproof;
                        cmd.Parameters.Add("@OCCUPATION", SqlDbType.NVarChar).Value = Userdetails.Occupation;
                        cmd.Parameters.Add("@ADDRESS1", SqlDbType.NVarChar).Value = Userdetails.Address1;
                        cmd.Parameters.Add("@ADDRESS2", SqlDbType.NVarChar).Value = Userdetails.Address2;
                        cmd.Parameters.Add("@CITY", SqlDbType.NVarChar).Value = Userdetails.City;
                        cmd.Parameters.Add("@STATE", SqlDbType.NVarChar).Value = Userdetails.State;
                        cmd.Parameters.Add("@COUNTRY", SqlDbType.NVarChar).Value = Userdetails.Country;
                        // A parameter whose Value is null is not sent at all, so a missing pincode
                        // is replaced by an empty string. The other fields pass through as given.
                        cmd.Parameters.Add("@PINCODE", SqlDbType.NVarChar).Value = Userdetails.Pincode == null ? "" : Userdetails.Pincode;
                        cmd.Parameters.Add("@CONTACTNUMBER1", SqlDbType.NVarChar).Value = Userdetails.Contactnumber1;
                        cmd.Parameters.Add("@CONTACTNUMBER2", SqlDbType.NVarChar).Value = Userdetails.Contactnumber2;
                        cmd.Parameters.Add("@EMAILID", SqlDbType.NVarChar).Value = Userdetails.Emailid;
                        cmd.Parameters.Add("@PHOTO", SqlDbType.NVarChar).Value = Userdetails.Photo;
                        cmd.Parameters.Add("@FCMID", SqlDbType.NVarChar).Value = Userdetails.Fcmid;
                        cmd.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = Userdetails.Createdby;
                        cmd.Parameters.Add("@MODIFIEDBY", SqlDbType.NVarChar).Value = Userdetails.Modifiedby;
                        cmd.Parameters.Add("@STATUS", SqlDbType.NVarChar).Value = Userdetails.Status;

                        cmd.Parameters.Add("@ISSUPERADMIN", SqlDbType.NVarChar).Value = Userdetails.isSuperAdmin ? "1" : "0";

                        SqlDataAdapter da = new SqlDataAdapter(cmd);

                        DataSet ds = new DataSet();

                        da.Fill(ds);

                        // The checks run left to right, so an empty result does not throw here. It
                        // skips the role step and then fails at the outcome read below, which
                        // rolls the transaction back.
                        if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0 && ds.Tables[0].Rows[0]["ERRORSTATUS"].ToString() == "SUCCESS")
                        {
                            // sststus is the 1-based position within lstUserrole and is passed to
                            // the role procedure. It advances before the empty check, so skipped
                            // blank entries still use up a position.
                            int sststus = 0;
                            // A null lstUserrole throws here, and the catch then rolls back the
                            // user insert as well.
                            foreach (string Rolecode in Userdetails.lstUserrole)
                            {
                                sststus += 1;
                                if (Rolecode != string.Empty)
                                {
                                    // The role call reuses the open connection, so it runs in the
                                    // same transaction as the user insert.
                                    SqlCommand cmdrole = new SqlCommand("AGAPT_USERREGISTRATION_INSERTUSERROLE", cnn);
                                    cmdrole.CommandType = System.Data.CommandType.StoredProcedure;

                                    // The client and user codes come from the insert procedure's
                                    // outcome row, not from the request.
                                    cmdrole.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = ds.Tables[0].Rows[0]["CLIENTCODE"].ToString();
                                    cmdrole.Parameters.Add("@USERCODE", SqlDbType.NVarChar).Value = ds.Tables[0].Rows[0]["USERCODE"].ToString();
                                    cmdrole.Parameters.Add("@ROLECODE", SqlDbType.NVarChar).Value = Rolecode;

                                    // Both audit fields take Modifiedby, and the request's
                                    // Createdby is not used for roles.
                                    cmdrole.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = Userdetails.Modifiedby;
                                    cmdrole.Parameters.Add("@MODIFIEDBY", SqlDbType.NVarChar).Value = Userdetails.Modifiedby;
                                    cmdrole.Parameters.Add("@STATUS", SqlDbType.NVarChar).Value = Userdetails.Status;
                                    cmdrole.Parameters.Add("@SSTSTUS", SqlDbType.NVarChar).Value = sststus;
                                    cmdrole.Parameters.Add("@ISSUPERADMIN", SqlDbType.NVarChar).Value = Userdetails.isSuperAdmin ? "1" : "0";


                                    SqlDataAdapter daRole = new SqlDataAdapter(cmdrole);

                                    DataSet dsrole = new DataSet();

                                    // Only the call for the final position reads results; earlier
                                    // calls run with ExecuteNonQuery. Example: with ["R1", "",
                                    // "R3"], R1 runs as a non-query with 1, the blank is skipped
                                    // at 2, and R3 is sent with 3, which equals the count, so its
                                    // table 1 fills the user list. If the final entry is blank, no
                                    // call reads results and lstUserregistration stays empty.
                                    if (Userdetails.lstUserrole.Count() == sststus)
                                    {

                                        daRole.Fill(dsrole);

                                        // Table 1 of the last role call carries the user rows.
                                        // They are mapped field by field as in the fetch method,
                                        // but PASSWORD is read from the result.
                                        foreach (DataRow item in dsrole.Tables[1].Rows)
                                        {
                                            Userregistration Tempdetails = new Userregistration();

                                            Tempdetails.ClientName = item["CLIENTNAME"].ToString();
                                            Tempdetails.Clientcode = item["CLIENTCODE"].ToString();
                                            Tempdetails.Usercode = item["USERCODE"].ToString();
                                            Tempdetails.Username = item["USERNAME"].ToString();
                                            Tempdetails.Loginid = item["LOGINID"].ToString();
                                            Tempdetails.Password = item["PASSWORD"].ToString();
                                            Tempdetails.Userreferencecode = item["USERREFERENCECODE"].ToString();
                                            Tempdetails.Associationid = item["ASSOCIATIONID"].ToString();
                                            Tempdetails.Dob = item["DOB"].ToString();
                                            Tempdetails.Gender = item["GENDER"].ToString();
                                            Tempdetails.GenderName = item["GENDERNAME"].ToString();
                                            Tempdetails.Fathername = item["FATHERNAME"].ToString();
                                            Tempdetails.Nationality = item["NATIONALITY"].ToString();
                                            Tempdetails.Birthplace = item["BIRTHPLACE"].ToString();
                                            Tempdetails.Birthproof = item["BIRTHPROOF"].ToString();
                                            Tempdetails.Occupation = item["OCCUPATION"].ToString();
                                            Tempdetails.Address1 = item["ADDRESS1"].ToString();
                                            Tempdetails.Address2 = item["ADDRESS2"].ToString();
                                            Tempdetails.City = item["CITY"].ToString();
                                            Tempdetails.State = item["STATE"].ToString();
                                            Tempdetails.Country = item["COUNTRY"].ToString();
                                            Tempdetails.Pincode = item["PINCODE"].ToString();
                                            Tempdetails.Contactnumber1 = item["CONTACTNUMBER1"].ToString();
                                            Tempdetails.Contactnumber2 = item["CONTACTNUMBER2"].ToString();
                                            Tempdetails.Emailid = item["EMAILID"].ToString();
                                            Tempdetails.Photo = item["PHOTO"].ToString();
                                            Tempdetails.Fcmid = item["FCMID"].ToString();
                                            Tempdetails.Recordstatus = item["RECORDSTATUS"].ToString();
                                            Tempdetails.Createdby = item["CREATEDBY"].ToString();
                                            Tempdetails.Createddate = item["CREATEDDATE"].ToString();
                                            Tempdetails.Modifiedby = item["MODIFIEDBY"].ToString();
                                            Tempdetails.Modifieddate = item["MODIFIEDDATE"].ToString();
                                            Tempdetails.Associationname = item["ASSOCIATINNAME"].ToString();
                                            Tempdetails.Associationmembername = item["ASSOCIATIONMEMBERNAME"].ToString();

                                            INSERTUSERREGISTRATIONdetails.lstUserregistration.Add(Tempdetails);
                                        }
                                    }
                                    else
                                    {
                                        cmdrole.ExecuteNonQuery();
                                    }
                                }
                            }
                        }

                        // The outcome row is read even when ERRORSTATUS was not SUCCESS, so a
                        // refused insert still reports its ERRORNO and MESSAGE. Only "AGAPT004"
                        // counts as failure.
                        INSERTUSERREGISTRATIONdetails.Status = ds.Tables[0].Rows[0]["ERRORNO"].ToString() == "AGAPT004" ? false : true;
                        INSERTUSERREGISTRATIONdetails.Message = ds.Tables[0].Rows[0]["MESSAGE"].ToString();
                        // The counts come from the first row of table 2 of the user procedure. If
                        // that table is absent or empty, the exception skips Complete and the
                        // insert is rolled back.
                        INSERTUSERREGISTRATIONdetails.NoofUserGivenclient = int.Parse(ds.Tables[2].Rows[0]["NUMBEROFUSERS"].ToString());
                        INSERTUSERREGISTRATIONdetails.NoofUser = int.Parse(ds.Tables[2].Rows[0]["USERCOUNT"].ToString());

                        // The user row and all role rows commit together, and the scope commits
                        // only if every step above finished without an exception.
                        transactionscope.Complete();
                    }
                }
            }
            catch (System.Exception ex)
            {
                // An exception at any point leaves the scope without Complete, so the work sent on
                // the connection is rolled back, and the caller sees the exception message.
                INSERTUSERREGISTRATIONdetails.Status = false;
                INSERTUSERREGISTRATIONdetails.Message = ex.Message.ToString();
            }
            return CommonUtils.WriteJson(INSERTUSERREGISTRATIONdetails);
        }

        /// <summary>
        /// Loads one user for editing. Table 0 lists the user's role codes, table 1 holds the user
        /// record, and table 2 holds the client's user counts.
        /// </summary>
        public Stream GRIDCLICKUSERREGISTRATION(string Clientcode, string Usercode, string isSuperAdmin)
        {
            Userregistration_DC GRIDCLICKUSERREGISTRATIONdetails = new Userregistration_DC();
            GRIDCLICKUSERREGISTRATIONdetails.lstUserregistration = new List<Userregistration>();
            GRIDCLICKUSERREGISTRATIONdetails.lstRole = new List<Userregistration>();
            GRIDCLICKUSERREGISTRATIONdetails.lstMember = new List<Userregistration>();
            GRIDCLICKUSERREGISTRATIONdetails.lstGender = new List<Userregistration>();

            // One shared holder collects every role code from table 0.
            Userregistration Tempdetailsrole = new Userregistration();
            Tempdetailsrole.lstUserrole = new List<string>();

            try
            {
                using (SqlConnection cnn = new SqlConnection(Connectionstring))
                {
                    SqlCommand cmd = new SqlCommand("AGAPT_USERREGISTRATION_GRIDFETCH", cnn);
                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    cnn.Open();

                    cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Clientcode;
                    cmd.Parameters.Add("@USERCODE", SqlDbType.NVarChar).Value = Usercode;
                    // Convert.ToBoolean accepts "true" or "false" in any letter case and treats
                    // null as false. Other text throws FormatException, which the catch below
                    // handles.
                    cmd.Parameters.Add("@ISSUPERADMIN", SqlDbType.NVarChar).Value = Convert.ToBoolean(isSuperAdmin) ? "1" : "0";

                    cmd.CommandType = CommandType.StoredProcedure;

                    DataSet ds = new DataSet();
                    da.Fill(ds);
                    cnn.Close();
                    if (ds != null)
                    {

                        // Each role row appends its ROLECODE to the shared list, in result order.
                        foreach (DataRow item in ds.Tables[0].Rows)
                        {
                            Tempdetailsrole.lstUserrole.Add(item["ROLECODE"].ToString());

                            GRIDCLICKUSERREGISTRATIONdetails.lstRole.Add(Tempdetailsrole);
                        }

                        foreach (DataRow item in ds.Tables[1].Rows)
                        {
                            Userregistration Tempdetails = new Userregistration();

                            Tempdetails.ClientName = item["CLIENTNAME"].ToString();
                            Tempdetails.Clientcode = item["CLIENTCODE"].ToString();
                            Tempdetails.Usercode = item["USERCODE"].ToString();
                            Tempdetails.Username = item["USERNAME"].ToString();
                            Tempdetails.Loginid = item["LOGINID"].ToString();
                            Tempdetails.Password = item["PASSWORD"].ToString();
                            Tempdetails.Userreferencecode = item["USERREFERENCECODE"].ToString();
                            Tempdetails.Associationid = item["ASSOCIATIONID"].ToString();
                            Tempdetails.Dob = item["DOB"].ToString();
                            Tempdetails.Gender = item["GENDER"].ToString();
                            Tempdetails.GenderName = item["GENDERNAME"].ToString();
                            Tempdetails.Fathername = item["FATHERNAME"].ToString();
                            Tempdetails.Nationality = item["NATIONALITY"].ToString();
                            Tempdetails.Birthplace = item["BIRTHPLACE"].ToString();
                            Tempdetails.Birthproof = item["BIRTHPROOF"].ToString();
                            Tempdetails.Occupation = item["OCCUPATION"].ToString();
                            Tempdetails.Address1 = item["ADDRESS1"].ToString();
                            Tempdetails.Address2 = item["ADDRESS2"].ToString();
                            Tempdetails.City = item["CITY"].ToString();
                            Tempdetails.State = item["STATE"].ToString();
                            Tempdetails.Country = item["COUNTRY"].ToString();
                            Tempdetails.Pincode = item["PINCODE"].ToString();
                            Tempdetails.Contactnumber1 = item["CONTACTNUMBER1"].ToString();
                            Tempdetails.Contactnumber2 = item["CONTACTNUMBER2"].ToString();
                            Tempdetails.Emailid = item["EMAILID"].ToString();
                            Tempdetails.Photo = item["PHOTO"].ToString();
                            Tempdetails.Fcmid = item["FCMID"].ToString();
                            Tempdetails.Recordstatus = item["RECORDSTATUS"].ToString();
                            Tempdetails.Createdby = item["CREATEDBY"].ToString();
                            Tempdetails.Createddate = item["CREATEDDATE"].ToString();
                            Tempdetails.Modifiedby = item["MODIFIEDBY"].ToString();
                            Tempdetails.Modifieddate = item["MODIFIEDDATE"].ToString();
                            Tempdetails.Associationname = item["ASSOCIATINNAME"].ToString();
                            Tempdetails.Associationmembername = item["ASSOCIATIONMEMBERNAME"].ToString();
                            // Every user row gets the same list instance holding all role codes
                            // from table 0, not a copy.
                            Tempdetails.lstUserrole = Tempdetailsrole.lstUserrole;

                            GRIDCLICKUSERREGISTRATIONdetails.lstUserregistration.Add(Tempdetails);
                        }

                        // The counts are read from the first row of table 2, and a missing row or
                        // non-numeric value fails the whole response.
                        GRIDCLICKUSERREGISTRATIONdetails.NoofUserGivenclient = int.Parse(ds.Tables[2].Rows[0]["NUMBEROFUSERS"].ToString());
                        GRIDCLICKUSERREGISTRATIONdetails.NoofUser = int.Parse(ds.Tables[2].Rows[0]["USERCOUNT"].ToString());
                    }
                }
            }
            catch (System.Exception ex)
            {
                // On failure, whatever lists were already filled are kept and the exception
                // message is reported.
                GRIDCLICKUSERREGISTRATIONdetails.Status = false;
                GRIDCLICKUSERREGISTRATIONdetails.Message = ex.Message.ToString();
            }
            return CommonUtils.WriteJson(GRIDCLICKUSERREGISTRATIONdetails);

        }
    }
}
