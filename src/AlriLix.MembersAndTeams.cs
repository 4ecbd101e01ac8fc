/*
 * Implements member-registration and team-master operations by calling SQL Server stored
 * procedures through ADO.NET, and returns each result object as the Stream that
 * CommonUtils.WriteJson produces. Each method opens its own SqlConnection from Connectionstring,
 * fills a DataSet from a first procedure and maps named columns of its result tables, by position,
 * into data-contract objects. Table order and column names are fixed by the procedures, so a
 * change on either side breaks the mapping. The delete and the team insert run their follow-up
 * procedure calls inside a TransactionScope, so those calls and the first procedure commit or roll
 * back together. Methods wrapped in try/catch report failures as Status false with the exception
 * message instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Transactions;
using ALRILIX.DataContract;

namespace ALRILIX
{
    public partial class AlriLix : IAlriLix
    {
    
        #region "MemberRegistration"

        /// <summary>
        /// Deletes a member registration by ClientCode and Memberid and, on success, records a
        /// qualification entry with status "Delete" for that member, all in one transaction. Table
        /// 0 of the delete procedure's result carries ERRORSTATUS and the keys. Table 1 carries
        /// member rows, which are returned in lstMemberRegistrationParameter whatever the outcome.
        /// On the success path Firstname must be non-null because it is trimmed into the message; a
        /// null there throws inside the scope and rolls back both calls.
        /// </summary>
        public Stream DELETEMEMBERREGISTRATION(MemberRegistrationParam Associationmemberregistration)
        {          
            MemberRegistration_DC objasm = new MemberRegistration_DC();
            try
            {
                // The same list instance is attached to the result on success and again after the
                // loop, so rows added from table 1 later in the method still appear in the
                // response.
                List<MemberRegistrationParam> lst = new List<MemberRegistrationParam>();
                // Connections opened inside this scope enlist in its ambient transaction. If the
                // scope is disposed without Complete, as on any non-SUCCESS status or any
                // exception, the delete and the qualification insert are both rolled back.
                using (TransactionScope scope = new TransactionScope())
                {
                    using (SqlConnection cn = new SqlConnection(Connectionstring))
                    {
                        cn.Open();
                        SqlCommand cmd = new SqlCommand("SELNORIX_ASSOCIATIONMEMBERREGISTRATION_DELETE", cn);
                        // The adapter holds a reference to cmd, so adding the command type and
                        // parameters after creating it still takes effect when Fill runs.
                        SqlDataAdapter da = new SqlDataAdapter(cmd);
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Associationmemberregistration.ClientCode;
                        cmd.Parameters.Add("@MEMBERREGISTRATIONID", SqlDbType.NVarChar).Value = Associationmemberregistration.Memberid;
                        DataSet ds = new DataSet();
                        // Fill runs the procedure and loads every result set into ds in order. The
                        // code below relies on that order: Tables[0] for status and keys,
                        // Tables[1] for member rows.
                        da.Fill(ds);
                        cn.Close();
                        // Only an exact, case-sensitive "SUCCESS" in the first row continues to
                        // the qualification insert; any other status, or an empty first table,
                        // goes to the else branch.
                        if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0 && ds.Tables[0].Rows[0]["ERRORSTATUS"].ToString() == "SUCCESS")
                        {
                            // The connection is reopened because it was closed after the fill. It
                            // is still inside the same scope, so the insert joins the delete's
                            // transaction.
                            cn.Open();
                            SqlCommand cmdex = new SqlCommand("SELNORIX_MEMBERQUALIFICATIONS_INSERT", cn);
                            cmdex.CommandType = CommandType.StoredProcedure;
                            // The keys are read from the row the delete procedure returned, not
                            // from the request, so the follow-up uses the values the procedure
                            // acted on.
                            cmdex.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = ds.Tables[0].Rows[0]["CLIENTCODE"].ToString();
                            cmdex.Parameters.Add("@ASSOCIATIONMEMBERID", SqlDbType.NVarChar).Value = ds.Tables[0].Rows[0]["MEMBERREGISTRATIONID"].ToString();
                            // The literal "Delete" status and an empty @SSTSTUS are passed to the
                            // insert procedure as they are.
                            cmdex.Parameters.Add("@STATUS", SqlDbType.NVarChar).Value = "Delete";
                            cmdex.Parameters.Add("@SSTSTUS", SqlDbType.NVarChar).Value = "";
                            cmdex.ExecuteNonQuery();
                            cn.Close();
                            objasm.lstMemberRegistrationParameter = lst;
                            objasm.Status = true;
                            objasm.Message = "The Member Registration " + Associationmemberregistration.Firstname.Trim() + " has been Deleted Successfully";
                            // Complete is reached only on this path, which marks the transaction
                            // to commit when the scope is disposed.
                            scope.Complete();
                             }
                        else
                        {
                            // A "TRANSACTION" status maps to the "used in transaction" message,
                            // and any other non-success status gets the generic message; Status is
                            // false in both cases and nothing is committed.
                            if (ds.Tables[0].Rows[0]["ERRORSTATUS"].ToString() == "TRANSACTION")
                            {
                                objasm.Status = false;
                                objasm.Message = "The Member Registration used in transaction cannot be deleted";
                            }
                            else 
                            {
                                objasm.Status = false;
                                objasm.Message = "The Member Registration  has been already exist";
                            }
                        }
                        // This loop runs on both success and failure, so callers get the
                        // procedure's member rows either way. If no second result table comes
                        // back, Tables[1] throws and the catch reports Status false.
                        foreach (DataRow r in ds.Tables[1].Rows)
                        {
                            // REGISTRATIONDATE is parsed and reformatted as a short date in the
                            // server's current culture. A null or empty value makes
                            // Convert.ToDateTime throw, which ends the method through the catch
                            // with Status false. Memberid is filled from ASSOCIATIONMEMBERID, and
                            // every column name must match the procedure output exactly.
                            var pram = new MemberRegistrationParam()
                            {

                                Associationid = r["ASSOCIATIONID"].ToString(),
                                Memberid = r["ASSOCIATIONMEMBERID"].ToString(),
                                ClientCode = r["CLIENTCODE"].ToString(),
                                RegistrationNo = r["REGISTRATIONNUMBER"].ToString(),
                                RegistrationDate = Convert.ToDateTime(r["REGISTRATIONDATE"].ToString()).ToShortDateString(),
                                DOB = r["DATEOFBIRTH"].ToString(),
                                ContactNo1 = r["CONTACTNUMBER1"].ToString(),
                                ContactNo2 = r["CONTACTNUMBER2"].ToString(),
                                MemberPhoto = r["MEMBERPHOTO"].ToString(),
                                Email = r["EMAIL"].ToString(),
                                Address = r["ADDRESS"].ToString(),
                                FathersName = r["FATHERSNAME"].ToString(),
                                EffectiveFrom = r["EFFECTIVEFROM"].ToString(),
                                EffectiveTo = r["EFFETIVETO"].ToString(),
                                City = r["CITY"].ToString(),
                                State = r["STATE"].ToString(),
                                Country = r["COUNTRY"].ToString(),
                                Pincode = r["PINCODE"].ToString(),
                                GenderCode = r["GENDERCODE"].ToString(),
                                GenderName = r["GENDERDESC"].ToString(),
                                GroupCode = r["GRPCODE"].ToString(),
                                GroupName = r["GRPNAME"].ToString(),
                                SubGroupCode = r["SUBGRPCODE"].ToString(),
                                SubGroupName = r["SUBGRPNAME"].ToString(),
                                AssociationName = r["ASSOCIATINNAME"].ToString(),
                                Placeofbirth = r["PLACEOFBIRTH"].ToString(),
                                Ageproof = r["AGEPROOF"].ToString(),
                                Identificationmarks = r["IDENTIFICATIONMARKS"].ToString(),
                                Biometrics = r["BIOMETRICS"].ToString(),
                                Aadharnumber = r["AADHARNUMBER"].ToString(),
                                Pannumber = r["PANNUMBER"].ToString(),
                                Passportnumber = r["PASSPORTNUMBER"].ToString(),
                                Personalcontactnumber = r["PERSONALCONTACTNUMBER"].ToString(),
                                Personalemailid = r["PERSONALEMAILID"].ToString(),
                                Gaurdiancontactnumber = r["GAURDIANCONTACTNUMBER"].ToString(),
                                Gaurdianemail = r["GAURDIANEMAIL"].ToString(),
                                Firstname = r["FIRSTNAME"].ToString(),
                                Lastname = r["LASTNAME"].ToString(),
                                Alicename = r["ALICENAME"].ToString(),
                                Age = r["AGE"].ToString()
                            };
                            lst.Add(pram);
                        }
                    }
                    objasm.lstMemberRegistrationParameter = lst;
                }
            }
            catch (Exception ERR) { objasm.Status = false; objasm.Message = ERR.Message; }
            // Reached after success, after a handled status and after a caught exception alike, so
            // the caller gets a serialized result instead of an exception.
            return CommonUtils.WriteJson(objasm);
        }

        /// <summary>
        /// Loads one member's qualifications and registration details for ClientCode and Memberid.
        /// Table 0 rows are sorted by QUALIFICATIONSCODE into educational, professional and
        /// experience lists. Table 1 rows become the member entries, and each entry shares those
        /// same three lists. This method has no try/catch, so database and parse errors propagate
        /// to the caller.
        /// </summary>
        public Stream FETCHQUALIFICATIONSMEMBER(MemberRegistrationParam Pram)
        {
            MemberRegistration_DC objasm = new MemberRegistration_DC();
            List<MemberRegistrationParam> lst = new List<MemberRegistrationParam>();
            // objgetcmn only holds the three lists that are later attached to every member entry;
            // it is not added to the result itself.
            MemberRegistrationParam objgetcmn = new MemberRegistrationParam();
            objgetcmn.lstEducational = new List<Qualifications>();
            objgetcmn.lstExperience = new List<ExpQualification>();
            objgetcmn.lstProfessional = new List<ProQualification>();

            // Each of these is replaced by a fresh object on every matching row before being
            // added, so each list entry is a distinct object.
            Qualifications itemcommon = new Qualifications();
            ProQualification itemcommonpro = new ProQualification();
            ExpQualification itemcommonexp = new ExpQualification();
            using (SqlConnection cn = new SqlConnection(Connectionstring))
            {
                SqlCommand cmd = new SqlCommand("SELNORIX_ASSOCIATIONMEMBERREGISTRATION_FETCHQUALIFICATIONS", cn);
                cmd.CommandType = CommandType.StoredProcedure;
                // Only ClientCode and Memberid from Pram reach the procedure; the other fields of
                // the request are ignored.
                cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Pram.ClientCode;
                cmd.Parameters.Add("@ASSOCIATIONMEMBERID", SqlDbType.NVarChar).Value = Pram.Memberid;
                SqlDataAdapter da = new SqlDataAdapter(cmd);
                // The connection is opened explicitly. Fill leaves an already-open connection
                // open, and the using block closes it.
                cn.Open();
                DataSet ds = new DataSet();
                da.Fill(ds);
                // The Tables.Count check guards table 0 only. Reading Tables[1] below needs the
                // procedure to return a second result set.
                if (ds != null && ds.Tables.Count > 0)
                {
                    foreach (DataRow r in ds.Tables[0].Rows)
                    {

                        
                        // Codes are compared exactly and case-sensitively. "EDU001", "PRO001" and
                        // "Exp001" each select a list, and rows with any other code are dropped.
                        // Example: rows coded EDU001, Exp001 and EXP001 give one educational
                        // entry, one experience entry and nothing for the third row.
                        if (r["QUALIFICATIONSCODE"].ToString() == "EDU001")
                        {
                            itemcommon = new Qualifications();
                            itemcommon.EduQualCode = "EDU001";
                            itemcommon.EduQualifications = r["QUALIFICATIONS"].ToString();
                            itemcommon.EduFrom = r["FROM"].ToString();
                            itemcommon.EduTo = r["TO"].ToString();
                            objgetcmn.lstEducational.Add(itemcommon);
                        }
                        else if (r["QUALIFICATIONSCODE"].ToString() == "PRO001")
                        {
                            itemcommonpro = new ProQualification();
                            itemcommonpro.ProQualCode = "PRO001";
                            itemcommonpro.ProQualifications = r["QUALIFICATIONS"].ToString();
                            itemcommonpro.ProFrom = r["FROM"].ToString();
                            itemcommonpro.ProTo = r["TO"].ToString();
                            objgetcmn.lstProfessional.Add(itemcommonpro);
                        }

                        else if (r["QUALIFICATIONSCODE"].ToString() == "Exp001")
                        {
                            itemcommonexp = new ExpQualification();
                            itemcommonexp.ExpQualCode = "Exp001";
                            itemcommonexp.ExpQualifications = r["QUALIFICATIONS"].ToString();
                            itemcommonexp.ExpFrom = r["FROM"].ToString();
                            itemcommonexp.ExpTo = r["TO"].ToString();
                            objgetcmn.lstExperience.Add(itemcommonexp);
                        }
                    }
                    // Every member entry gets references to the same three lists. With two member
                    // rows, both carry identical qualification lists, and a change to one list
                    // shows in both entries.
                    foreach (DataRow r in ds.Tables[1].Rows)
                    {
                        // An empty or null REGISTRATIONDATE makes Convert.ToDateTime throw, and
                        // with no catch here the exception leaves the method.
                        var pram = new MemberRegistrationParam()
                        {
                            Associationid = r["ASSOCIATIONID"].ToString(),
                            Memberid = r["ASSOCIATIONMEMBERID"].ToString(),
                            ClientCode = r["CLIENTCODE"].ToString(),
                            RegistrationNo = r["REGISTRATIONNUMBER"].ToString(),
                            RegistrationDate = Convert.ToDateTime(r["REGISTRATIONDATE"].ToString()).ToShortDateString(),
                            DOB = r["DATEOFBIRTH"].ToString(),
                            ContactNo1 = r["CONTACTNUMBER1"].ToString(),
                            ContactNo2 = r["CONTACTNUMBER2"].ToString(),
                            MemberPhoto = r["MEMBERPHOTO"].ToString(),
                            Email = r["EMAIL"].ToString(),
                            Address = r["ADDRESS"].ToString(),
                            FathersName = r["FATHERSNAME"].ToString(),
                            EffectiveFrom = r["EFFECTIVEFROM"].ToString(),
                            EffectiveTo = r["EFFETIVETO"].ToString(),
                            City = r["CITY"].ToString(),
                            State = r["STATE"].ToString(),
                            Country = r["COUNTRY"].ToString(),
                            Pincode = r["PINCODE"].ToString(),
                            GenderCode = r["GENDERCODE"].ToString(),
                            GenderName = r["GENDERDESC"].ToString(),
                            GroupCode = r["GRPCODE"].ToString(),
                            GroupName = r["GRPNAME"].ToString(),
                            SubGroupCode = r["SUBGRPCODE"].ToString(),
                            SubGroupName = r["SUBGRPNAME"].ToString(),
                            AssociationName = r["ASSOCIATINNAME"].ToString(),
                            Placeofbirth = r["PLACEOFBIRTH"].ToString(),
                            Ageproof = r["AGEPROOF"].ToString(),
                            Identificationmarks = r["IDENTIFICATIONMARKS"].ToString(),
                            Biometrics = r["BIOMETRICS"].ToString(),
                            Aadharnumber = r["AADHARNUMBER"].ToString(),
                            Pannumber = r["PANNUMBER"].ToString(),
                            Passportnumber = r["PASSPORTNUMBER"].ToString(),
                            Personalcontactnumber = r["PERSONALCONTACTNUMBER"].ToString(),
                            Personalemailid = r["PERSONALEMAILID"].ToString(),
                            Gaurdiancontactnumber = r["GAURDIANCONTACTNUMBER"].ToString(),
                            Gaurdianemail = r["GAURDIANEMAIL"].ToString(),
                            Firstname = r["FIRSTNAME"].ToString(),
                            Lastname = r["LASTNAME"].ToString(),
                            Alicename = r["ALICENAME"].ToString(),
                            Age = r["AGE"].ToString(),
                            lstEducational = objgetcmn.lstEducational,
                            lstExperience = objgetcmn.lstExperience,
                            lstProfessional = objgetcmn.lstProfessional
                        };
                        lst.Add(pram);
                    }
                }
            }
            // With no result sets or no rows the list is empty. Status and Message are not set on
            // any path of this method.
            objasm.lstMemberRegistrationParameter = lst;
            return CommonUtils.WriteJson(objasm);
        }
        #endregion

        #region "TeamMaster"

        /// <summary>
        /// Loads lookup lists and existing teams for a client from one procedure. It must return
        /// seven result sets in a fixed order: games, genders, categories, divisions, levels,
        /// disability sports, then teams. Each set maps to its own list on TeamMaster_DC.
        /// </summary>
        public Stream FETCHTEAMMASTER(TeamMasterParm Pram)
        {
            TeamMaster_DC objasm = new TeamMaster_DC();
            // The lists are created before the try, so after a caught exception the response still
            // has lists, holding any rows read before the failure.
            objasm.lstTeamMasterParmGame = new List<TeamMasterParm>();
            objasm.lstTeamMasterParm = new List<TeamMasterParm>();
            objasm.lstGender = new List<TeamMasterParm>();
            objasm.lstCategory = new List<TeamMasterParm>();
            objasm.lstDivision = new List<TeamMasterParm>();
            objasm.lstLevel = new List<TeamMasterParm>();
            objasm.lstDisabilitysport = new List<TeamMasterParm>();
            try
            {
                using (SqlConnection cn = new SqlConnection(Connectionstring))
                {
                    SqlCommand cmd = new SqlCommand("SELNORIX_TEAMMASTER_FETCH", cn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    // Only Clientcode filters the fetch; the other fields of Pram are ignored.
                    cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Pram.Clientcode;
                    cn.Open();

                  

                    DataSet dt = new DataSet();
                    da.Fill(dt);
                    cn.Close();
                    // Tables are addressed by position. A procedure that returns fewer than seven
                    // sets throws IndexOutOfRangeException at the first missing index, and the
                    // catch turns it into Status false with the lists filled so far.
                    if (dt != null)
                    {
                        foreach (DataRow reqRow in dt.Tables[0].Rows)
                        {
                            // Games are always returned with ischecked false.
                            var pram = new TeamMasterParm()
                            {
                                Game = reqRow["GAMECODE"].ToString(),
                                GameName = reqRow["GAMEDESC"].ToString(),
                                ischecked = false
                            };
                            objasm.lstTeamMasterParmGame.Add(pram);
                        }

                        foreach (DataRow reqRow in dt.Tables[1].Rows)
                        {
                            var pram = new TeamMasterParm()
                            {
                                Gender = reqRow["GENDER"].ToString(),
                                GenderName = reqRow["GENDERNAME"].ToString()
                            };
                            objasm.lstGender.Add(pram);
                        }

                        foreach (DataRow reqRow in dt.Tables[2].Rows)
                        {
                            var pram = new TeamMasterParm()
                            {
                                Category = reqRow["CATEGORY"].ToString(),
                                CategoryName = reqRow["CATEGORYNAME"].ToString()
                            };
                            objasm.lstCategory.Add(pram);
                        }

                        foreach (DataRow reqRow in dt.Tables[3].Rows)
                        {
                            var pram = new TeamMasterParm()
                            {
                                Division = reqRow["DIVISION"].ToString(),
                                DivisionName = reqRow["DIVISIONNAME"].ToString()
                            };
                            objasm.lstDivision.Add(pram);
                        }

                        foreach (DataRow reqRow in dt.Tables[4].Rows)
                        {
                            var pram = new TeamMasterParm()
                            {
                                Level = reqRow["LEVEL"].ToString(),
                                LevelName = reqRow["LEVELNAME"].ToString()
                            };
                            objasm.lstLevel.Add(pram);
                        }

                        foreach (DataRow reqRow in dt.Tables[5].Rows)
                        {
                            var pram = new TeamMasterParm()
                            {
                                Disabilitysport = reqRow["DISABILITYSPORT"].ToString(),
                                DisabilitysportName = reqRow["DISABILITYSPORTNAME"].ToString()
                            };
                            objasm.lstDisabilitysport.Add(pram);
                        }

                        // Team rows carry both the code and the display name of each attribute,
                        // read from the same table instead of being looked up in the lists above.
                        foreach (DataRow r in dt.Tables[6].Rows)
                        {
                            var pram = new TeamMasterParm()
                            {
                                Clientcode = r["CLIENTCODE"].ToString(),
                                Teamcode = r["TEAMCODE"].ToString(),
                                Teamname = r["TEAMNAME"].ToString(),
                                Teamshortname = r["TEAMSHORTNAME"].ToString(),
                                Teamlogo = r["TEAMLOGO"].ToString(),
                                Createdby = r["CREATEDBY"].ToString(),
                                Modifiedby = r["MODIFIEDBY"].ToString(),
                                Gender = r["GENDER"].ToString(),
                                Disabilitysport = r["DISABILITYSPORT"].ToString(),
                                Category = r["CATEGORY"].ToString(),
                                Division = r["DIVISION"].ToString(),
                                Level = r["LEVEL"].ToString(),
                                Homeground = r["HOMEGROUND"].ToString(),
                                GenderName = r["GENDERNAME"].ToString(),
                                DisabilitysportName = r["DISABILITYSPORTNAME"].ToString(),
                                CategoryName = r["CATEGORYNAME"].ToString(),
                                DivisionName = r["DIVISIONNAME"].ToString(),
                                LevelName = r["LEVELNAME"].ToString()
                            };
                            objasm.lstTeamMasterParm.Add(pram);
                        }

                       
                    }
                }
            }
            catch (Exception ERR)
            {
                // Status is set only here in this method, and only to false; a successful fetch
                // leaves it at its default.
                objasm.Status = false;
                objasm.Message = ERR.Message.ToString();
            }
            return CommonUtils.WriteJson(objasm);
        }

        /// <summary>
        /// Creates a team, then links each game code from the comma-separated Pram.Game to the new
        /// team, all under one TransactionScope. Table 0 of the team procedure reports ERRORSTATUS,
        /// ERRORNO and the generated CLIENTCODE and TEAMCODE. Table 1 returns team rows for the
        /// response. Teamname, Teamshortname and Game must be non-null because they are trimmed or
        /// split; a null throws and the catch reports Status false.
        /// </summary>
        public Stream INSERTTEAMMASTER(TeamMasterParm Pram)
        {
            TeamMaster_DC objasm = new TeamMaster_DC();
            objasm.lstTeamMasterParmGame = new List<TeamMasterParm>();
            objasm.lstTeamMasterParm = new List<TeamMasterParm>();

            DataSet dt = new DataSet();

            TeamMasterParm teammasterparm = new TeamMasterParm();
            try
            {
                // Any exception before Complete disposes the scope without committing, which rolls
                // back the team insert and any game links already made.
                using (TransactionScope scope = new TransactionScope())
                {
                    using (SqlConnection cn = new SqlConnection(Connectionstring))
                    {
                      
                        SqlCommand cmd = new SqlCommand("SELNORIX_TEAMMASTER_INSERT", cn);
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Pram.Clientcode;
                        cmd.Parameters.Add("@TEAMNAME", SqlDbType.NVarChar).Value = Pram.Teamname.Trim();
                        cmd.Parameters.Add("@TEAMSHORTNAME", SqlDbType.NVarChar).Value = Pram.Teamshortname.Trim();
                        // @GAME is sent empty; the game codes are stored one by one through the
                        // game-link procedure after the team exists.
                        cmd.Parameters.Add("@GAME", SqlDbType.NVarChar).Value = "";
                        cmd.Parameters.Add("@TEAMLOGO", SqlDbType.NVarChar).Value = Pram.Teamlogo;
                        cmd.Parameters.Add("@GENDER", SqlDbType.NVarChar).Value = Pram.Gender;
                        cmd.Parameters.Add("@DISABILITYSPORT", SqlDbType.NVarChar).Value = Pram.Disabilitysport;
                        cmd.Parameters.Add("@CATEGORY", SqlDbType.NVarChar).Value = Pram.Category;
                        cmd.Parameters.Add("@DIVISION", SqlDbType.NVarChar).Value = Pram.Division;
                        cmd.Parameters.Add("@LEVEL", SqlDbType.NVarChar).Value = Pram.Level;
                        cmd.Parameters.Add("@HOMEGROUND", SqlDbType.NVarChar).Value = Pram.Homeground;
                        cmd.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = Pram.Createdby;
                        cmd.Parameters.Add("@MODIFIEDBY", SqlDbType.NVarChar).Value = Pram.Modifiedby;
                        SqlDataAdapter da = new SqlDataAdapter(cmd);
                        cn.Open();
                        DataSet ds = new DataSet();
                        da.Fill(ds);
                        // The game-link fills below still run on this closed connection because
                        // SqlDataAdapter.Fill opens a closed connection for the call and closes it
                        // again afterwards.
                        cn.Close();

                        // The game links run only when the first row reports an exact "SUCCESS";
                        // on any other status no game link is made.
                        if(ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0 && ds.Tables[0].Rows[0]["ERRORSTATUS"].ToString() == "SUCCESS")
                        {
                            int opCount = 0;
                            // Trailing commas are removed and empty entries are skipped, so only
                            // non-empty codes are inserted. Example: "G1,,G2," becomes "G1,,G2",
                            // splits into G1, an empty string and G2, and links G1 with @STATUS
                            // "1" and G2 with @STATUS "2".
                            string[] games = System.Text.RegularExpressions.Regex.Split(Pram.Game.TrimEnd(','), ",");
                            foreach (string operation in games)
                            {
                                if (operation != string.Empty)
                                {
                                    // opCount counts only non-empty codes, which gives each
                                    // inserted game its 1-based position; that position is passed
                                    // as @STATUS.
                                    opCount++;

                                    SqlCommand cmdTeamGame = new SqlCommand("SELNORIX_TEAMGAMEMASTER_INSERT", cn);                                    
                                    cmdTeamGame.CommandType = CommandType.StoredProcedure;
                                    // TEAMCODE is not sent to the team insert, so the new team's
                                    // code and client code are read from the row the procedure
                                    // returned.
                                    cmdTeamGame.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = ds.Tables[0].Rows[0]["CLIENTCODE"].ToString();
                                    cmdTeamGame.Parameters.Add("@TEAMCODE", SqlDbType.NVarChar).Value = ds.Tables[0].Rows[0]["TEAMCODE"].ToString();
                                    cmdTeamGame.Parameters.Add("@GAME", SqlDbType.NVarChar).Value = operation;
                                    cmdTeamGame.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = Pram.Modifiedby;
                                    cmdTeamGame.Parameters.Add("@MODIFIEDBY", SqlDbType.NVarChar).Value = Pram.Modifiedby;
                                    cmdTeamGame.Parameters.Add("@STATUS", SqlDbType.NVarChar).Value = opCount.ToString();
                                    SqlDataAdapter daTeamGame = new SqlDataAdapter(cmdTeamGame);
                                    daTeamGame.Fill(dt);                                    
                                }
                            }

                            // Table 1 is read only on success; on failure lstTeamMasterParm stays
                            // empty.
                            foreach (DataRow r in ds.Tables[1].Rows)
                            {
                                var pram = new TeamMasterParm()
                                {
                                    Clientcode = r["CLIENTCODE"].ToString(),
                                    Teamcode = r["TEAMCODE"].ToString(),
                                    Teamname = r["TEAMNAME"].ToString(),
                                    Teamshortname = r["TEAMSHORTNAME"].ToString(),
                                    Teamlogo = r["TEAMLOGO"].ToString(),
                                    Createdby = r["CREATEDBY"].ToString(),
                                    Modifiedby = r["MODIFIEDBY"].ToString(),
                                    Gender = r["GENDER"].ToString(),
                                    Disabilitysport = r["DISABILITYSPORT"].ToString(),
                                    Category = r["CATEGORY"].ToString(),
                                    Division = r["DIVISION"].ToString(),
                                    Level = r["LEVEL"].ToString(),
                                    Homeground = r["HOMEGROUND"].ToString(),                                              
                                    GenderName = r["GENDERNAME"].ToString(),
                                    DisabilitysportName = r["DISABILITYSPORTNAME"].ToString(),
                                    CategoryName = r["CATEGORYNAME"].ToString(),
                                    DivisionName = r["DIVISIONNAME"].ToString(),
                                    LevelName = r["LEVELNAME"].ToString()
                                };
                                objasm.lstTeamMasterParm.Add(pram);
                            }

                            objasm.Status = true;
                            objasm.Message = "The Team Name " + Pram.Teamname + " has been Inserted Successfully";                                                     
                        }
                        else
                        {
                            // An ERRORNO of "SHORTNAME" selects the short-name duplicate message,
                            // and any other value gives the team message; Status is false either
                            // way.
                            if(ds.Tables[0].Rows[0]["ERRORNO"].ToString() == "SHORTNAME")
                            {
                                objasm.Status = false;
                                objasm.Message = "The Team ShortName " + Pram.Teamname + " has been already exist";
                            }
                            else
                            {
                                objasm.Status = false;
                                objasm.Message = "The Team  " + Pram.Teamshortname + " has been already exist";
                            }
                        }

                        // Complete runs on both branches, so a rejected insert still commits
                        // whatever the procedure did; only an exception prevents the commit.
                        scope.Complete();

                     
                        
                        

                    }
                    
                }

            }
            catch (Exception ERR)
            {
                objasm.Status = false;
                objasm.Message = ERR.Message.ToString();
            }
            // Reached after success, a rejected insert or a caught exception alike, with the
            // result handed to CommonUtils.WriteJson.
            return CommonUtils.WriteJson(objasm);
        }

        #endregion
    }
}
