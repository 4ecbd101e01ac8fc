/*
 * Saves new member registrations and updates existing ones. Each public method sends the member
 * fields to a stored procedure, and the first row of the first result table must report success.
 * On success it writes one qualification row per educational, professional and experience entry
 * through the private helper, maps the second result table back into parameter objects, and
 * returns them as a JSON stream. The main call and every qualification call share the ambient
 * transaction of one TransactionScope, which commits only when the success path reaches Complete.
 * Exceptions are caught and returned as Status false with the exception message, so callers always
 * get a response stream rather than an exception.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.Serialization.Json;
using System.ServiceModel.Web;
using System.IO;
using System.IO;
using System.Data.OleDb;
using System.Collections.Generic;
using ALRILIX.DataContract;
using System.Data.SqlClient;
using System.Transactions;

namespace ALRILIX
{
    public partial class AlriLix : IAlriLix
    {
        /// <summary>
        /// Registers a new member and returns a serialized MemberRegistration_DC. On success the
        /// response carries the rows from the second result table, Status true and a saved message,
        /// and the transaction commits. If ERRORNO in the first row matches the checked code,
        /// Status is false with an "already exist" message and nothing commits. Any other outcome
        /// leaves Status and Message unset, and nothing commits. Qualification inserts run only
        /// after the main procedure reports success, so a rejected registration never writes
        /// qualification rows.
        /// </summary>
        public Stream INSERTMEMBERREGISTRATION(MemberRegistrationParam Associationmemberregistration)
        {
            // Created before the try so that the catch block can fill it and the final return
            // always has an object to serialize.
            MemberRegistration_DC Memberinsert = new MemberRegistration_DC();
            try
            {
                // Collects the mapped rows from the second result table. It is attached to the
                // response only on the success path, so other outcomes leave
                // lstMemberRegistrationParameter unset.
                List<MemberRegistrationParam> LIST = new List<MemberRegistrationParam>();

                // Connections opened inside this scope enlist in its transaction, including the
                // separate ones opened by INSERTMEMBERQUALIFICATIONS. If the scope is disposed
                // without Complete, whether from an early branch or an exception, the main insert
                // and every qualification insert roll back together.
                using (TransactionScope TS = new TransactionScope())
                {

                    // This connection serves only the main procedure. The qualification inserts
                    // each open their own connection in the same scope, so more than one
                    // connection takes part in one transaction.
                    using (SqlConnection objSqlConnection = new SqlConnection(Connectionstring))
                    {
                        objSqlConnection.Open();
                        SqlCommand objCommand = new SqlCommand("SELNORIX_ASSOCIATIONMEMBERREGISTRATION_INSERT", objSqlConnection);
                        // The adapter is built before the parameters are added, which is fine
                        // because it holds a reference to the command and reads its parameters
                        // only when Fill runs.
                        SqlDataAdapter adapter = new SqlDataAdapter(objCommand);
                        objCommand.CommandType = CommandType.StoredProcedure;
                        // Every parameter is added by name, so their order here does not matter,
                        // but each name must match what the stored procedure declares. The
                        // spellings differ from the property names, for example
                        // @CONTACTACTNUMBERONE and @EFFETIVETO.
                        objCommand.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Associationmemberregistration.ClientCode;
                        objCommand.Parameters.Add("@ASSOCIATIONID", SqlDbType.NVarChar).Value = Associationmemberregistration.Associationid;
                        objCommand.Parameters.Add("@ASSOCIATIONMEMBERID", SqlDbType.NVarChar).Value = Associationmemberregistration.Memberid;
                        objCommand.Parameters.Add("@REGISTRATIONNUMBER", SqlDbType.NVarChar).Value = Associationmemberregistration.RegistrationNo;
                        // The date properties are strings and are assigned as-is to DateTime
                        // parameters. SqlClient converts them when the command runs, so an
                        // unparseable date throws there and ends up in the catch block, rolling
                        // back the transaction.
                        objCommand.Parameters.Add("@REGISTRATIONDATE", SqlDbType.DateTime).Value = Associationmemberregistration.RegistrationDate;
                        objCommand.Parameters.Add("@GENDER", SqlDbType.NVarChar).Value = Associationmemberregistration.GenderCode;
                        objCommand.Parameters.Add("@DATEOFBIRTH", SqlDbType.DateTime).Value = Associationmemberregistration.DOB;
                        // Age is assigned to an Int parameter, and the read-back code shows it as
                        // a string property. A non-numeric value such as "abc" fails conversion at
                        // Fill time and is reported through the catch block.
                        objCommand.Parameters.Add("@AGE", SqlDbType.Int).Value = Associationmemberregistration.Age;
                        objCommand.Parameters.Add("@GROUP", SqlDbType.NVarChar).Value = Associationmemberregistration.GroupCode;
                        objCommand.Parameters.Add("@SUBGROUP", SqlDbType.NVarChar).Value = Associationmemberregistration.SubGroupCode;
                        objCommand.Parameters.Add("@CONTACTACTNUMBERONE", SqlDbType.NVarChar).Value = Associationmemberregistration.ContactNo1;
                        objCommand.Parameters.Add("@CONTACTNUMBERTWO", SqlDbType.NVarChar).Value = Associationmemberregistration.ContactNo2;
                        objCommand.Parameters.Add("@MEMBERPHOTO", SqlDbType.NVarChar).Value = Associationmemberregistration.MemberPhoto;
                        objCommand.Parameters.Add("@MEMBEREMAIL", SqlDbType.NVarChar).Value = Associationmemberregistration.Email;
                        objCommand.Parameters.Add("@MEMBERADDRESS", SqlDbType.NVarChar).Value = Associationmemberregistration.Address;
                        objCommand.Parameters.Add("@FATHERSNAME", SqlDbType.NVarChar).Value = Associationmemberregistration.FathersName;
                        objCommand.Parameters.Add("@EFFECTIVEFROM", SqlDbType.DateTime).Value = Associationmemberregistration.EffectiveFrom;
                        // An empty or missing EffectiveTo is given the value null instead of the
                        // string. Any other text is passed on for date conversion like the other
                        // date fields.
                        objCommand.Parameters.Add("@EFFETIVETO", SqlDbType.DateTime).Value = string.IsNullOrEmpty(Associationmemberregistration.EffectiveTo) ? null : Associationmemberregistration.EffectiveTo;
                        objCommand.Parameters.Add("@CITY", SqlDbType.NVarChar).Value = Associationmemberregistration.City;
                        objCommand.Parameters.Add("@STATE", SqlDbType.NVarChar).Value = Associationmemberregistration.State;
                        objCommand.Parameters.Add("@COUNTRY", SqlDbType.NVarChar).Value = Associationmemberregistration.Country;
                        objCommand.Parameters.Add("@PINCODE", SqlDbType.NVarChar).Value = Associationmemberregistration.Pincode;
                        objCommand.Parameters.Add("@PLACEOFBIRTH", SqlDbType.NVarChar).Value = Associationmemberregistration.Placeofbirth;
                        objCommand.Parameters.Add("@AGEPROOF", SqlDbType.NVarChar).Value = Associationmemberregistration.Ageproof;
                        objCommand.Parameters.Add("@IDENTIFICATIONMARKS", SqlDbType.NVarChar).Value = Associationmemberregistration.Identificationmarks;
                        objCommand.Parameters.Add("@BIOMETRICS", SqlDbType.NVarChar).Value = Associationmemberregistration.Biometrics;
                        objCommand.Parameters.Add("@AADHARNUMBER", SqlDbType.NVarChar).Value = Associationmemberregistration.Aadharnumber;
                        objCommand.Parameters.Add("@PANNUMBER", SqlDbType.NVarChar).Value = Associationmemberregistration.Pannumber;
                        objCommand.Parameters.Add("@PASSPORTNUMBER", SqlDbType.NVarChar).Value = Associationmemberregistration.Passportnumber;
                        objCommand.Parameters.Add("@PERSONALCONTACTNUMBER", SqlDbType.NVarChar).Value = Associationmemberregistration.Personalcontactnumber;
                        objCommand.Parameters.Add("@PERSONALEMAILID", SqlDbType.NVarChar).Value = Associationmemberregistration.Personalemailid;
                        objCommand.Parameters.Add("@GAURDIANCONTACTNUMBER", SqlDbType.NVarChar).Value = Associationmemberregistration.Gaurdiancontactnumber;
                        objCommand.Parameters.Add("@GAURDIANEMAIL", SqlDbType.NVarChar).Value = Associationmemberregistration.Gaurdianemail;
                        // The three name fields are trimmed before they are sent, so "  Ravi " is
                        // stored as "Ravi". A null Firstname, Lastname or Alicename throws here,
                        // before any database call, and the request returns Status false.
                        objCommand.Parameters.Add("@FIRSTNAME", SqlDbType.NVarChar).Value = Associationmemberregistration.Firstname.Trim();
                        objCommand.Parameters.Add("@LASTNAME", SqlDbType.NVarChar).Value = Associationmemberregistration.Lastname.Trim();
                        objCommand.Parameters.Add("@ALICENAME", SqlDbType.NVarChar).Value = Associationmemberregistration.Alicename.Trim();
                        // Only a creator is sent. The same Createdby value is later passed to each
                        // qualification insert as both creator and modifier.
                        objCommand.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = Associationmemberregistration.Createdby;


                        DataSet EmployeeDS = new DataSet();
                        // Fill runs the procedure and loads every result set it returns. The code
                        // expects two tables: Tables[0] holds a status row with ERRORSTATUS,
                        // ERRORNO, CLIENTCODE and MEMBERREGISTRATIONID, and Tables[1] holds the
                        // member rows that are echoed back.
                        adapter.Fill(EmployeeDS);
                        // The connection is closed before the qualification inserts run. Each of
                        // those opens its own connection, and the transaction stays open until the
                        // scope ends.
                        objSqlConnection.Close();
                        // Success requires at least one table, at least one row, and ERRORSTATUS
                        // equal to "SUCCESS", in that order. The short-circuit checks keep the
                        // column read from running against an empty result.
                        if (EmployeeDS.Tables.Count > 0 && EmployeeDS.Tables[0].Rows.Count > 0 && EmployeeDS.Tables[0].Rows[0]["ERRORSTATUS"].ToString() == "SUCCESS")
                        {



                            //EDUCATIONAL
                            if (Associationmemberregistration.lstEducational != null)
                            {
                                // Each educational entry becomes one qualification row tagged
                                // "EDU001". The member key is taken from the procedure's status
                                // row rather than from the request, so the qualifications attach
                                // to whatever registration id the procedure reports.
                                foreach (Qualifications obj in Associationmemberregistration.lstEducational)
                                {
                                    // A new registration passes "SAVE" as the status and "0" as
                                    // the last argument for every entry. The update path passes a
                                    // running counter in that position instead.
                                    INSERTMEMBERQUALIFICATIONS(EmployeeDS.Tables[0].Rows[0]["CLIENTCODE"].ToString(), EmployeeDS.Tables[0].Rows[0]["MEMBERREGISTRATIONID"].ToString(), "EDU001", obj.EduQualifications, obj.EduFrom, obj.EduTo, Associationmemberregistration.Createdby, "SAVE", "0");
                                }
                            }

                            //PROFESSIONAL
                            if (Associationmemberregistration.lstProfessional != null)
                            {
                                // Professional entries are written the same way under the tag
                                // "PRO001". A null list is skipped, while an empty list simply
                                // runs no iterations.
                                foreach (ProQualification obj in Associationmemberregistration.lstProfessional)
                                {
                                    INSERTMEMBERQUALIFICATIONS(EmployeeDS.Tables[0].Rows[0]["CLIENTCODE"].ToString(), EmployeeDS.Tables[0].Rows[0]["MEMBERREGISTRATIONID"].ToString(), "PRO001", obj.ProQualifications, obj.ProFrom, obj.ProTo, Associationmemberregistration.Createdby, "SAVE", "0");
                                }
                            }
                            //EXPERIENCE
                            if (Associationmemberregistration.lstExperience != null)
                            {
                                // Experience entries are tagged "Exp001", spelled in that case.
                                // Each qualification insert is a separate procedure call, so three
                                // lists of two entries each make six calls after the main insert.
                                foreach (ExpQualification obj in Associationmemberregistration.lstExperience)
                                {
                                    INSERTMEMBERQUALIFICATIONS(EmployeeDS.Tables[0].Rows[0]["CLIENTCODE"].ToString(), EmployeeDS.Tables[0].Rows[0]["MEMBERREGISTRATIONID"].ToString(), "Exp001", obj.ExpQualifications, obj.ExpFrom, obj.ExpTo, Associationmemberregistration.Createdby, "SAVE", "0");
                                }
                            }
                            MemberRegistrationParam detail;
                            // Tables[1] is indexed without a count check. If the procedure returns
                            // only one table, this throws, the catch reports the message, and
                            // Complete is never reached, so the qualification inserts already made
                            // are rolled back.
                            foreach (DataRow dr in EmployeeDS.Tables[1].Rows)
                            {
                                detail = new MemberRegistrationParam();
                                detail.Associationid = dr["ASSOCIATIONID"].ToString();
                                detail.Memberid = dr["ASSOCIATIONMEMBERID"].ToString();
                                detail.ClientCode = dr["CLIENTCODE"].ToString();
                                detail.RegistrationNo = dr["REGISTRATIONNUMBER"].ToString();
                                // The registration date is parsed from its string form and
                                // reformatted with ToShortDateString, so the time part is dropped
                                // and the output follows the server's current culture. A database
                                // null becomes an empty string, which Convert.ToDateTime cannot
                                // parse, so the request fails through the catch block.
                                DateTime ed1 = Convert.ToDateTime(dr["REGISTRATIONDATE"].ToString());
                                detail.RegistrationDate = ed1.ToShortDateString();
                                // Unlike the registration date, these date columns are copied with
                                // plain ToString. They keep whatever date-and-time text the
                                // current culture produces, and a database null becomes an empty
                                // string.
                                detail.DOB = dr["DATEOFBIRTH"].ToString();
                                detail.ContactNo1 = dr["CONTACTNUMBER1"].ToString();
                                detail.ContactNo2 = dr["CONTACTNUMBER2"].ToString();
                                detail.MemberPhoto = dr["MEMBERPHOTO"].ToString();
                                detail.Email = dr["EMAIL"].ToString();
                                detail.Address = dr["ADDRESS"].ToString();
                                detail.FathersName = dr["FATHERSNAME"].ToString();
                                detail.EffectiveFrom = dr["EFFECTIVEFROM"].ToString();
                                detail.EffectiveTo = dr["EFFETIVETO"].ToString();
                                detail.City = dr["CITY"].ToString();
                                detail.State = dr["STATE"].ToString();
                                detail.Country = dr["COUNTRY"].ToString();
                                detail.Pincode = dr["PINCODE"].ToString();
                                detail.GenderCode = dr["GENDERCODE"].ToString();
                                detail.GenderName = dr["GENDERDESC"].ToString();
                                detail.GroupCode = dr["GRPCODE"].ToString();
                                detail.GroupName = dr["GRPNAME"].ToString();
                                detail.SubGroupCode = dr["SUBGRPCODE"].ToString();
                                detail.SubGroupName = dr["SUBGRPNAME"].ToString();
                                detail.Associationid = dr["ASSOCIATIONID"].ToString();
                                detail.AssociationName = dr["ASSOCIATINNAME"].ToString();
                                detail.Placeofbirth = dr["PLACEOFBIRTH"].ToString();
                                detail.Ageproof = dr["AGEPROOF"].ToString();
                                detail.Identificationmarks = dr["IDENTIFICATIONMARKS"].ToString();
                                detail.Biometrics = dr["BIOMETRICS"].ToString();
                                detail.Aadharnumber = dr["AADHARNUMBER"].ToString();
                                detail.Pannumber = dr["PANNUMBER"].ToString();
                                detail.Passportnumber = dr["PASSPORTNUMBER"].ToString();
                                detail.Personalcontactnumber = dr["PERSONALCONTACTNUMBER"].ToString();
                                detail.Personalemailid = dr["PERSONALEMAILID"].ToString();
                                detail.Gaurdiancontactnumber = dr["GAURDIANCONTACTNUMBER"].ToString();
                                detail.Gaurdianemail = dr["GAURDIANEMAIL"].ToString();
                                detail.Firstname = dr["FIRSTNAME"].ToString();
                                detail.Lastname = dr["LASTNAME"].ToString();
                                detail.Alicename = dr["ALICENAME"].ToString();
                                // Each column is read by name. A column missing from the result
                                // set throws ArgumentException and fails the whole request through
                                // the catch block.
                                detail.Age = dr["AGE"].ToString();

                                LIST.Add(detail);
                            }
                            // The list is attached only on success, together with Status true and
                            // a message built from the trimmed first name.
                            Memberinsert.lstMemberRegistrationParameter = LIST;
                            Memberinsert.Status = true;
                            Memberinsert.Message = "The Member Registration " + Associationmemberregistration.Firstname.Trim() + " has been Saved Sucessfully";
                            // Complete is the last step on the success path, after every
                            // qualification insert and the read-back have finished without
                            // throwing. Only this call lets the transaction commit when the scope
                            // is disposed.
                            TS.Complete();


                        }
                        else
                        {
                            // Only this one error number gets a message. Any other failure status
                            // leaves Status and Message unset, and the response is serialized with
                            // those defaults. In both cases Complete is skipped, so the
                            // transaction rolls back.
                            if (EmployeeDS.Tables[0].Rows[0]["ERRORNO"].ToString() == "SELNORIX0001")
                            {
                                Memberinsert.Status = false;
                                Memberinsert.Message = "The Member Registration " + Associationmemberregistration.Firstname.Trim() + " has been already exist";

                            }
                        }
                    }
                }


            }
            catch (Exception Ex)
            {
                // Every exception thrown inside the try ends here, including conversion errors,
                // SQL errors and missing columns. By then the using blocks have disposed the scope
                // without Complete, so no partial write survives.
                Memberinsert.Status = false;
                Memberinsert.Message = Ex.Message;
            }
            // CommonUtils.WriteJson turns the response object into the stream returned to the
            // caller on every path, including failures.
            return CommonUtils.WriteJson(Memberinsert);
        }


        /// <summary>
        /// Runs the member-qualification insert procedure for one entry. It is only called from
        /// within the public methods' TransactionScope, so its connection joins their transaction.
        /// It returns nothing and ignores whatever the procedure returns, so any failure is seen
        /// only as a thrown exception, which propagates to the caller's catch block and rolls back
        /// the whole request.
        /// </summary>
        private void INSERTMEMBERQUALIFICATIONS(string CLIENTCODE, string MEMBERREGISTRATIONID, string QUALIFICATIONSCODE, string QUALIFICATIONS, string FROM, string TO, string Createdby, string Status, string Deletestatus)
        {
            // The connection opens inside the caller's ambient transaction. The using block closes
            // it after each call, but the transaction work stays pending until the outer scope
            // ends.
            using (SqlConnection objSqlConnection = new SqlConnection(Connectionstring))
            {
                objSqlConnection.Open();
                SqlCommand objCommand = new SqlCommand("SELNORIX_MEMBERQUALIFICATIONS_INSERT", objSqlConnection);
                objCommand.CommandType = CommandType.StoredProcedure;
                objCommand.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = CLIENTCODE;
                // The registration id from the main procedure's status row is sent here as
                // @ASSOCIATIONMEMBERID, so that parameter holds the registration id rather than
                // the request's Memberid.
                objCommand.Parameters.Add("@ASSOCIATIONMEMBERID", SqlDbType.NVarChar).Value = MEMBERREGISTRATIONID;
                objCommand.Parameters.Add("@QUALIFICATIONSCODE", SqlDbType.NVarChar).Value = QUALIFICATIONSCODE;
                objCommand.Parameters.Add("@QUALIFICATIONS", SqlDbType.NVarChar).Value = QUALIFICATIONS;
                // The from and to values stay as text, using NVarChar rather than DateTime
                // parameters, so no date conversion happens on the client for qualifications.
                objCommand.Parameters.Add("@FROM", SqlDbType.NVarChar).Value = FROM;
                objCommand.Parameters.Add("@TO", SqlDbType.NVarChar).Value = TO;
                objCommand.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = Createdby;
                // Createdby is sent as both creator and modifier, because the callers have no
                // separate modifier value to pass.
                objCommand.Parameters.Add("@MODIFIEDBY", SqlDbType.NVarChar).Value = Createdby;
                objCommand.Parameters.Add("@STATUS", SqlDbType.NVarChar).Value = Status;
                // Receives the Deletestatus argument: "0" on every save, or the update path's
                // running counter.
                objCommand.Parameters.Add("@SSTSTUS", SqlDbType.NVarChar).Value = Deletestatus;

                SqlDataAdapter adapter = new SqlDataAdapter(objCommand);

                DataSet Employeedata1 = new DataSet();
                // Fill is used only to execute the procedure. The loaded DataSet is discarded when
                // the method returns.
                adapter.Fill(Employeedata1);
            }
        }


        //  Update  Member reg
        public Stream UPDATEMEMBERREGISTRATION(MemberRegistrationParam Associationmemberregistration)
        {
            // Updates an existing member registration and mirrors the insert path step by step.
            // The differences are the update procedure, the "UPDATE" status given to each
            // qualification call, and a running counter passed with each one. The success path,
            // error path, transaction handling and JSON response work the same way as in
            // INSERTMEMBERREGISTRATION.
            MemberRegistration_DC Memberinsert = new MemberRegistration_DC();
            try
            {
                List<MemberRegistrationParam> LIST = new List<MemberRegistrationParam>();

                // Keeps the main update and every qualification call in one transaction, so a
                // failure partway through the qualification list rolls back the member update as
                // well.
                using (TransactionScope TS = new TransactionScope())
                {

                    using (SqlConnection objSqlConnection = new SqlConnection(Connectionstring))
                    {
                        objSqlConnection.Open();
                        // The parameter list below matches the insert path name for name, so any
                        // change to one procedure's signature has to be made in both methods.
                        SqlCommand objCommand = new SqlCommand("SELNORIX_ASSOCIATIONMEMBERREGISTRATION_UPDATE", objSqlConnection);
                        SqlDataAdapter adapter = new SqlDataAdapter(objCommand);
                        objCommand.CommandType = CommandType.StoredProcedure;
                        objCommand.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Associationmemberregistration.ClientCode;
                        objCommand.Parameters.Add("@ASSOCIATIONID", SqlDbType.NVarChar).Value = Associationmemberregistration.Associationid;
                        objCommand.Parameters.Add("@ASSOCIATIONMEMBERID", SqlDbType.NVarChar).Value = Associationmemberregistration.Memberid;
                        objCommand.Parameters.Add("@REGISTRATIONNUMBER", SqlDbType.NVarChar).Value = Associationmemberregistration.RegistrationNo;
                        objCommand.Parameters.Add("@REGISTRATIONDATE", SqlDbType.DateTime).Value = Associationmemberregistration.RegistrationDate;
                        objCommand.Parameters.Add("@GENDER", SqlDbType.NVarChar).Value = Associationmemberregistration.GenderCode;
                        objCommand.Parameters.Add("@DATEOFBIRTH", SqlDbType.DateTime).Value = Associationmemberregistration.DOB;
                        objCommand.Parameters.Add("@AGE", SqlDbType.Int).Value = Associationmemberregistration.Age;
                        objCommand.Parameters.Add("@GROUP", SqlDbType.NVarChar).Value = Associationmemberregistration.GroupCode;
                        objCommand.Parameters.Add("@SUBGROUP", SqlDbType.NVarChar).Value = Associationmemberregistration.SubGroupCode;
                        objCommand.Parameters.Add("@CONTACTACTNUMBERONE", SqlDbType.NVarChar).Value = Associationmemberregistration.ContactNo1;
                        objCommand.Parameters.Add("@CONTACTNUMBERTWO", SqlDbType.NVarChar).Value = Associationmemberregistration.ContactNo2;
                        objCommand.Parameters.Add("@MEMBERPHOTO", SqlDbType.NVarChar).Value = Associationmemberregistration.MemberPhoto;
                        objCommand.Parameters.Add("@MEMBEREMAIL", SqlDbType.NVarChar).Value = Associationmemberregistration.Email;
                        objCommand.Parameters.Add("@MEMBERADDRESS", SqlDbType.NVarChar).Value = Associationmemberregistration.Address;
                        objCommand.Parameters.Add("@FATHERSNAME", SqlDbType.NVarChar).Value = Associationmemberregistration.FathersName;
                        objCommand.Parameters.Add("@EFFECTIVEFROM", SqlDbType.DateTime).Value = Associationmemberregistration.EffectiveFrom;
                        // As in the insert path, an empty or missing EffectiveTo is sent as null,
                        // and any other value goes to date conversion.
                        objCommand.Parameters.Add("@EFFETIVETO", SqlDbType.DateTime).Value = string.IsNullOrEmpty(Associationmemberregistration.EffectiveTo) ? null : Associationmemberregistration.EffectiveTo;
                        objCommand.Parameters.Add("@CITY", SqlDbType.NVarChar).Value = Associationmemberregistration.City;
                        objCommand.Parameters.Add("@STATE", SqlDbType.NVarChar).Value = Associationmemberregistration.State;
                        objCommand.Parameters.Add("@COUNTRY", SqlDbType.NVarChar).Value = Associationmemberregistration.Country;
                        objCommand.Parameters.Add("@PINCODE", SqlDbType.NVarChar).Value = Associationmemberregistration.Pincode;
                        objCommand.Parameters.Add("@PLACEOFBIRTH", SqlDbType.NVarChar).Value = Associationmemberregistration.Placeofbirth;
                        objCommand.Parameters.Add("@AGEPROOF", SqlDbType.NVarChar).Value = Associationmemberregistration.Ageproof;
                        objCommand.Parameters.Add("@IDENTIFICATIONMARKS", SqlDbType.NVarChar).Value = Associationmemberregistration.Identificationmarks;
                        objCommand.Parameters.Add("@BIOMETRICS", SqlDbType.NVarChar).Value = Associationmemberregistration.Biometrics;
                        objCommand.Parameters.Add("@AADHARNUMBER", SqlDbType.NVarChar).Value = Associationmemberregistration.Aadharnumber;
                        objCommand.Parameters.Add("@PANNUMBER", SqlDbType.NVarChar).Value = Associationmemberregistration.Pannumber;
                        objCommand.Parameters.Add("@PASSPORTNUMBER", SqlDbType.NVarChar).Value = Associationmemberregistration.Passportnumber;
                        objCommand.Parameters.Add("@PERSONALCONTACTNUMBER", SqlDbType.NVarChar).Value = Associationmemberregistration.Personalcontactnumber;
                        objCommand.Parameters.Add("@PERSONALEMAILID", SqlDbType.NVarChar).Value = Associationmemberregistration.Personalemailid;
                        objCommand.Parameters.Add("@GAURDIANCONTACTNUMBER", SqlDbType.NVarChar).Value = Associationmemberregistration.Gaurdiancontactnumber;
                        objCommand.Parameters.Add("@GAURDIANEMAIL", SqlDbType.NVarChar).Value = Associationmemberregistration.Gaurdianemail;
                        objCommand.Parameters.Add("@FIRSTNAME", SqlDbType.NVarChar).Value = Associationmemberregistration.Firstname.Trim();
                        objCommand.Parameters.Add("@LASTNAME", SqlDbType.NVarChar).Value = Associationmemberregistration.Lastname.Trim();
                        objCommand.Parameters.Add("@ALICENAME", SqlDbType.NVarChar).Value = Associationmemberregistration.Alicename.Trim();
                        objCommand.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = Associationmemberregistration.Createdby;


                        DataSet EmployeeDS = new DataSet();
                        // The update procedure is expected to return the same two tables as the
                        // insert procedure: a status row followed by the member rows.
                        adapter.Fill(EmployeeDS);
                        objSqlConnection.Close();
                        // Uses the same success test as the insert path. The qualification calls
                        // and the read-back run only when the first row reports "SUCCESS".
                        if (EmployeeDS.Tables.Count > 0 && EmployeeDS.Tables[0].Rows.Count > 0 && EmployeeDS.Tables[0].Rows[0]["ERRORSTATUS"].ToString() == "SUCCESS")
                        {

                            // The counter runs across all three lists without resetting, and each
                            // call receives its value after the increment. For example, two
                            // educational, one professional and one experience entry send 1, 2, 3
                            // and 4. Only the first call of a request receives "1", and an update
                            // with no qualifications makes no calls.
                            int delete = 0;
                            //EDUCATIONAL
                            if (Associationmemberregistration.lstEducational != null)
                            {
                                foreach (Qualifications obj in Associationmemberregistration.lstEducational)
                                {
                                    // The counter is incremented before the call, so the first
                                    // qualification of the request gets 1, never 0.
                                    delete++;
                                    INSERTMEMBERQUALIFICATIONS(EmployeeDS.Tables[0].Rows[0]["CLIENTCODE"].ToString(), EmployeeDS.Tables[0].Rows[0]["MEMBERREGISTRATIONID"].ToString(), "EDU001", obj.EduQualifications, obj.EduFrom, obj.EduTo, Associationmemberregistration.Createdby, "UPDATE", delete.ToString());
                                }
                            }

                            //PROFESSIONAL
                            if (Associationmemberregistration.lstProfessional != null)
                            {
                                // The professional entries continue from the count reached by the
                                // educational list. If the educational list is null, the first
                                // professional entry gets 1.
                                foreach (ProQualification obj in Associationmemberregistration.lstProfessional)
                                {
                                    delete++;
                                    INSERTMEMBERQUALIFICATIONS(EmployeeDS.Tables[0].Rows[0]["CLIENTCODE"].ToString(), EmployeeDS.Tables[0].Rows[0]["MEMBERREGISTRATIONID"].ToString(), "PRO001", obj.ProQualifications, obj.ProFrom, obj.ProTo, Associationmemberregistration.Createdby, "UPDATE", delete.ToString());
                                }
                            }
                            //EXPERIENCE
                            if (Associationmemberregistration.lstExperience != null)
                            {
                                // The experience entries continue the same sequence, so the last
                                // value sent equals the total number of qualification entries in
                                // the request.
                                foreach (ExpQualification obj in Associationmemberregistration.lstExperience)
                                {
                                    delete++;
                                    INSERTMEMBERQUALIFICATIONS(EmployeeDS.Tables[0].Rows[0]["CLIENTCODE"].ToString(), EmployeeDS.Tables[0].Rows[0]["MEMBERREGISTRATIONID"].ToString(), "Exp001", obj.ExpQualifications, obj.ExpFrom, obj.ExpTo, Associationmemberregistration.Createdby, "UPDATE", delete.ToString());
                                }
                            }
                            MemberRegistrationParam detail;
                            // As on the insert path, Tables[1] must exist. Otherwise the read-back
                            // throws and the whole update, including its qualification calls,
                            // rolls back.
                            foreach (DataRow dr in EmployeeDS.Tables[1].Rows)
                            {
                                detail = new MemberRegistrationParam();
                                detail.Associationid = dr["ASSOCIATIONID"].ToString();
                                detail.Memberid = dr["ASSOCIATIONMEMBERID"].ToString();
                                detail.ClientCode = dr["CLIENTCODE"].ToString();
                                detail.RegistrationNo = dr["REGISTRATIONNUMBER"].ToString();
                                // The same parse-and-reformat as the insert path: the registration
                                // date loses its time part, and a null value fails the request.
                                DateTime ed1 = Convert.ToDateTime(dr["REGISTRATIONDATE"].ToString());
                                detail.RegistrationDate = ed1.ToShortDateString();
                                detail.DOB = dr["DATEOFBIRTH"].ToString();
                                detail.ContactNo1 = dr["CONTACTNUMBER1"].ToString();
                                detail.ContactNo2 = dr["CONTACTNUMBER2"].ToString();
                                detail.MemberPhoto = dr["MEMBERPHOTO"].ToString();
                                detail.Email = dr["EMAIL"].ToString();
                                detail.Address = dr["ADDRESS"].ToString();
                                detail.FathersName = dr["FATHERSNAME"].ToString();
                                detail.EffectiveFrom = dr["EFFECTIVEFROM"].ToString();
                                detail.EffectiveTo = dr["EFFETIVETO"].ToString();
                                detail.City = dr["CITY"].ToString();
                                detail.State = dr["STATE"].ToString();
                                detail.Country = dr["COUNTRY"].ToString();
                                detail.Pincode = dr["PINCODE"].ToString();
                                detail.GenderCode = dr["GENDERCODE"].ToString();
                                detail.GenderName = dr["GENDERDESC"].ToString();
                                detail.GroupCode = dr["GRPCODE"].ToString();
                                detail.GroupName = dr["GRPNAME"].ToString();
                                detail.SubGroupCode = dr["SUBGRPCODE"].ToString();
                                detail.SubGroupName = dr["SUBGRPNAME"].ToString();
                                detail.Associationid = dr["ASSOCIATIONID"].ToString();
                                detail.AssociationName = dr["ASSOCIATINNAME"].ToString();
                                detail.Placeofbirth = dr["PLACEOFBIRTH"].ToString();
                                detail.Ageproof = dr["AGEPROOF"].ToString();
                                detail.Identificationmarks = dr["IDENTIFICATIONMARKS"].ToString();
                                detail.Biometrics = dr["BIOMETRICS"].ToString();
                                detail.Aadharnumber = dr["AADHARNUMBER"].ToString();
                                detail.Pannumber = dr["PANNUMBER"].ToString();
                                detail.Passportnumber = dr["PASSPORTNUMBER"].ToString();
                                detail.Personalcontactnumber = dr["PERSONALCONTACTNUMBER"].ToString();
                                detail.Personalemailid = dr["PERSONALEMAILID"].ToString();
                                detail.Gaurdiancontactnumber = dr["GAURDIANCONTACTNUMBER"].ToString();
                                detail.Gaurdianemail = dr["GAURDIANEMAIL"].ToString();
                                detail.Firstname = dr["FIRSTNAME"].ToString();
                                detail.Lastname = dr["LASTNAME"].ToString();
                                detail.Alicename = dr["ALICENAME"].ToString();
                                detail.Age = dr["AGE"].ToString();
                                LIST.Add(detail);
                            }
                            // The response echoes the rows the update procedure returns, not the
                            // request values, so any values the procedure changes show up here.
                            Memberinsert.lstMemberRegistrationParameter = LIST;
                            Memberinsert.Status = true;
                            Memberinsert.Message = "The Member Registration " + Associationmemberregistration.Firstname.Trim() + " has been Updated Successfully";
                            // The commit point for the update. Nothing before this line is kept
                            // unless execution reaches it.
                            TS.Complete();


                        }
                        else
                        {
                            // Reuses the insert path's duplicate check and message. Other error
                            // numbers leave Status and Message unset, and the transaction rolls
                            // back.
                            if (EmployeeDS.Tables[0].Rows[0]["ERRORNO"].ToString() == "SELNORIX0001")
                            {
                                Memberinsert.Status = false;
                                Memberinsert.Message = "The Member Registration " + Associationmemberregistration.Firstname.Trim() + " has been already exist";

                            }
                        }
                    }
                }


            }
            catch (Exception Ex)
            {
                // Exceptions raised during the update or any qualification call are reported here,
                // after the scope has rolled back.
                Memberinsert.Status = false;
                Memberinsert.Message = Ex.Message;
            }
            // Serializes the response in the same format as the insert path, so callers can read
            // both the same way.
            return CommonUtils.WriteJson(Memberinsert);
        }


    }
}
