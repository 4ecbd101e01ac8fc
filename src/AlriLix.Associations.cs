/*
 * Creates, updates, deletes and reads association master records and lists member registration
 * data. Each operation calls a SQL Server stored procedure and copies the returned result sets
 * into data-contract objects. Insert, update and delete run the master procedure inside a
 * TransactionScope and check a SUCCESS status in the first result set. On success, insert and
 * update also write one game row per comma-separated game code, and all three map result sets 1
 * and 2 into the association list and the parent-mapping list. Every operation passes its response
 * object to CommonUtils.WriteJson and returns that stream. The write operations and the game fetch
 * report exceptions as a false Status carrying the exception text, while the member registration
 * fetch lets exceptions escape to its caller.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using ALRILIX.DataContract;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Transactions;
using System.Web;
using System.Text.RegularExpressions;

namespace ALRILIX
{
    public partial class AlriLix : IAlriLix
    {
        # region WEB METHODS FOR ASSOCIATION MEMBER REGISTRATION START
        #region INSERT ASSOCIATION MEMBER REGISTRATION
        /// <summary>
        /// api to insert_associationmember registration
        /// </summary>
        public Stream INSERTASSOCIATION(AssociationParameter Pram)
        {
            // The response object is created before the try so the catch block can set Status and
            // Message on it, and the same object reaches WriteJson on every path.
            AssociationMaster_DC OB_Association = new AssociationMaster_DC();
            try
            {
                // This instance is replaced by a fresh one for each association row mapped below,
                // so each list entry is a separate object.
                AssociationParameter dR = new AssociationParameter();
                List<AssociationParameter> AssociationParam = new List<AssociationParameter>();
                List<Parentmapping> lstParentMapping = new List<Parentmapping>();
                // Collects the result sets returned by every game insert call in one DataSet
                // shared across the loop.
                DataSet dsAssocGameInsert = new DataSet();
                // The ambient transaction covers the master insert and every game insert. Complete
                // at the end commits them. An exception before Complete leaves the scope
                // uncompleted, so disposing it rolls the work back.
                using (TransactionScope transactionScope = new TransactionScope())
                {
                    using (SqlConnection cnn = new SqlConnection(Connectionstring))
                    {
                        // Opening the connection inside the scope enlists it in the ambient
                        // transaction.
                        cnn.Open();
                        SqlCommand Cmd = new SqlCommand("SELNORIX_ASSOCIATIONMASTER_INSERT", cnn);
                        SqlDataAdapter da = new SqlDataAdapter(Cmd);
                        Cmd.CommandType = CommandType.StoredProcedure;
                        Cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Pram.ClientCode;
                        // Trim on AssociationName, ShortName, City, State and Country throws
                        // NullReferenceException if the caller leaves any of them null, and the
                        // catch turns that into a failure response.
                        Cmd.Parameters.Add("@ASSOCIATINNAME", SqlDbType.NVarChar).Value = Pram.AssociationName.Trim();
                        Cmd.Parameters.Add("@SHORTNAME", SqlDbType.NVarChar).Value = Pram.ShortName.Trim();
                        Cmd.Parameters.Add("@ASSOCIATIONLOGO", SqlDbType.NVarChar).Value = Pram.Associationlogo;
                        // Pram.Date is a string that ADO.NET converts to SmallDateTime when the
                        // command executes. A value that cannot be converted raises an exception
                        // that ends in the catch.
                        Cmd.Parameters.Add("@ASSOCIATIONSTARTEDDATE", SqlDbType.SmallDateTime).Value = Pram.Date;
                        Cmd.Parameters.Add("@REGISTERNUMBER", SqlDbType.NVarChar).Value = Pram.RegisterNo;
                        Cmd.Parameters.Add("@ADDRESS1", SqlDbType.NVarChar).Value = Pram.Address1;
                        Cmd.Parameters.Add("@ADDRESS2", SqlDbType.NVarChar).Value = Pram.Address2;
                        Cmd.Parameters.Add("@CITY", SqlDbType.NVarChar).Value = Pram.City.Trim();
                        Cmd.Parameters.Add("@STATE", SqlDbType.NVarChar).Value = Pram.State.Trim();
                        Cmd.Parameters.Add("@COUNTRY", SqlDbType.NVarChar).Value = Pram.Country.Trim();
                        Cmd.Parameters.Add("@PINCODE", SqlDbType.NVarChar).Value = Pram.Pincode;
                        Cmd.Parameters.Add("@CONTACTNUMBER1", SqlDbType.NVarChar).Value = Pram.ContactNo1;
                        Cmd.Parameters.Add("@CONTACTNUMBER2", SqlDbType.NVarChar).Value = Pram.ContactNo2;
                        Cmd.Parameters.Add("@EMAIL", SqlDbType.NVarChar).Value = Pram.Email;
                        // @CREATEDBY is filled from ClientCode, while Pram.Createdby is used only
                        // by the game inserts below.
                        Cmd.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = Pram.ClientCode;
                        Cmd.Parameters.Add("@PARENTMAPPING", SqlDbType.NVarChar).Value = Pram.ParentmappingCode;
                        DataSet dscmd = new DataSet();
                        // Fill runs the procedure and loads each returned result set in order as
                        // Tables[0], Tables[1] and so on. On success the code expects Tables[0] to
                        // hold the status row and Tables[1] and Tables[2] to exist.
                        da.Fill(dscmd);
                        // The connection is closed here. Each later SqlDataAdapter.Fill on the
                        // same connection opens it itself and closes it again after loading.
                        cnn.Close();
                        // Success requires at least one table, at least one row and ERRORSTATUS
                        // exactly equal to SUCCESS (ordinal, case-sensitive comparison). Any other
                        // outcome falls to the rejection branch.
                        if (dscmd.Tables.Count > 0 && dscmd.Tables[0].Rows.Count > 0 && dscmd.Tables[0].Rows[0]["ERRORSTATUS"].ToString() == "SUCCESS")
                        {
                            int icounter = 0;
                            // Trailing commas are stripped first and empty pieces are skipped
                            // below, so "3,5,,7," leads to inserts for 3, 5 and 7 only. A null
                            // Game throws here and ends in the catch, after the master procedure
                            // has run but without Complete, so the scope rolls back.
                            string[] arr = System.Text.RegularExpressions
                             .Regex.Split(Pram.Game.TrimEnd(','), ",");
                            foreach (string str in arr)
                            {
                                if (str != string.Empty)
                                {
                                    // icounter counts only non-empty codes. For the example above,
                                    // 3, 5 and 7 are sent with STATUS "1", "2" and "3", giving
                                    // each game its 1-based position in the list.
                                    icounter += 1;
                                    SqlCommand Cmdassociationgame = new SqlCommand("SELNORIX_ASSOCIATIONGAMEMASTER_INSERT", cnn);
                                    Cmdassociationgame.CommandType = CommandType.StoredProcedure;
                                    // The client code and the association id come from the status
                                    // row that the master procedure returned, read through its
                                    // ASSOCIATEID column rather than from the request.
                                    Cmdassociationgame.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = dscmd.Tables[0].Rows[0]["CLIENTCODE"].ToString();
                                    Cmdassociationgame.Parameters.Add("@ASSOCIATIONID", SqlDbType.NVarChar).Value = dscmd.Tables[0].Rows[0]["ASSOCIATEID"].ToString();
                                    Cmdassociationgame.Parameters.Add("@GAME", SqlDbType.NVarChar).Value = str;
                                    Cmdassociationgame.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = Pram.Createdby;
                                    Cmdassociationgame.Parameters.Add("@MODIFIEDBY", SqlDbType.NVarChar).Value = Pram.Createdby;
                                    Cmdassociationgame.Parameters.Add("@STATUS", SqlDbType.NVarChar).Value = icounter.ToString();
                                    SqlDataAdapter daassociationgame = new SqlDataAdapter(Cmdassociationgame);
                                    // Each Fill appends to the same DataSet. Because the
                                    // connection is closed at this point, Fill opens and closes it
                                    // around this single call.
                                    daassociationgame.Fill(dsAssocGameInsert);
                                }
                            }
                            // Tables[1] is mapped as the association list. Every column is copied
                            // with ToString, so a DBNull becomes an empty string and
                            // ASSOCIATIONSTARTEDDATE arrives as text in the server's current
                            // culture.
                            foreach (DataRow row in dscmd.Tables[1].Rows)
                            {
                                dR = new AssociationParameter();
                                dR.Associationid = row["ASSOCIATIONID"].ToString();
                                dR.AssociationName = row["ASSOCIATINNAME"].ToString();
                                dR.ShortName = row["SHORTNAME"].ToString();
                                dR.Associationlogo = row["ASSOCIATIONLOGO"].ToString();
                                dR.Date = row["ASSOCIATIONSTARTEDDATE"].ToString();
                                dR.RegisterNo = row["REGISTERNUMBER"].ToString();
                                dR.Address1 = row["ADDRESS1"].ToString();
                                dR.Address2 = row["ADDRESS2"].ToString();
                                dR.City = row["CITY"].ToString();
                                dR.State = row["STATE"].ToString();
                                dR.Country = row["COUNTRY"].ToString();
                                dR.Pincode = row["PINCODE"].ToString();
                                dR.ContactNo1 = row["CONTACTNUMBER1"].ToString();
                                dR.ContactNo2 = row["CONTACTNUMBER2"].ToString();
                                dR.Email = row["EMAIL"].ToString();
                                AssociationParam.Add(dR);
                            }
                            // Tables[2] supplies the parent-mapping entries: the code comes from
                            // ASSOCIATIONID and the display name from PARENTMAPPING.
                            foreach (DataRow row in dscmd.Tables[2].Rows)
                            {
                                Parentmapping lstparentMapping = new Parentmapping();
                                lstparentMapping.ParentmappingCode = row["ASSOCIATIONID"].ToString();
                                lstparentMapping.ParentmappingName = row["PARENTMAPPING"].ToString();
                                lstParentMapping.Add(lstparentMapping);
                            }
                            OB_Association.lstParentmapping = lstParentMapping;
                            OB_Association.lstAssociationParameter = AssociationParam;
                            OB_Association.Status = true;
                            OB_Association.Message = "The Association Master has been Inserted Successfully";
                        }
                        else
                        {
                            // Reached when the status is not SUCCESS or the status table is empty.
                            // In the empty case, Tables[0].Rows[0] throws and the catch reports
                            // it. ERRORNO equal to ASSOCIATINNAME selects the name message, and
                            // every other value is reported as a duplicate short name.
                            if (dscmd.Tables[0].Rows[0]["ERRORNO"].ToString() == "ASSOCIATINNAME")
                            {
                                OB_Association.Status = false;
                                OB_Association.Message = "The Association Name " + Pram.AssociationName.Trim() + " has been already exist";
                            }
                            else
                            {
                                OB_Association.Status = false;
                                OB_Association.Message = "The ShortName " + Pram.ShortName.Trim() + " has been already exist";
                            }
                        }
                    }
                    // Complete runs after both the success branch and the rejection branch, so
                    // whatever the master procedure wrote is committed in either case. Only an
                    // exception skips it.
                    transactionScope.Complete();
                }
            }
            catch (Exception Ex)
            {
                OB_Association.Status = false;
                // The client receives Status false and the exception text. The list properties are
                // left as the response object had them.
                OB_Association.Message = Ex.Message;
            }
            // The response goes to CommonUtils.WriteJson, and its Stream is the method's result on
            // both the normal and the exception path.
            return CommonUtils.WriteJson(OB_Association);
        }
        #endregion
        #region UPDATE ASSOCIATION MEMBER REGISTRATION
        /// <summary>
        /// api to update_associationmember registration
        /// </summary>
        public Stream UPDATEASSOCIATION(AssociationParameter Pram)
        {
            // Follows the same flow as the insert operation. The master procedure also receives
            // the existing ASSOCIATIONID, and the rejection branch has a single message.
            AssociationMaster_DC OB_Association = new AssociationMaster_DC();
            try
            {
                List<AssociationParameter> AssociationParam = new List<AssociationParameter>();
                List<Parentmapping> lstParentMapping = new List<Parentmapping>();
                DataSet dsAssociationGameMasterInsert = new DataSet();
              

                // The master update and every game insert share one ambient transaction. It is
                // completed only if no exception occurs before Complete.
                using (TransactionScope transactionScope = new TransactionScope())
                {
                    using (SqlConnection Cnn = new SqlConnection(Connectionstring))
                    {

                        Cnn.Open();
                        SqlCommand Cmd = new SqlCommand("SELNORIX_ASSOCIATIONMASTER_UPDATE", Cnn);
                        SqlDataAdapter da = new SqlDataAdapter(Cmd);
                        Cmd.CommandType = CommandType.StoredProcedure;
                        Cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Pram.ClientCode;
                        // ASSOCIATIONID identifies the record to change. The other parameters
                        // carry the new values, trimmed as on insert, so the same null fields
                        // throw and end in the catch.
                        Cmd.Parameters.Add("@ASSOCIATIONID", SqlDbType.NVarChar).Value = Pram.Associationid;
                        Cmd.Parameters.Add("@ASSOCIATINNAME", SqlDbType.NVarChar).Value = Pram.AssociationName.Trim();
                        Cmd.Parameters.Add("@SHORTNAME", SqlDbType.NVarChar).Value = Pram.ShortName.Trim();
                        Cmd.Parameters.Add("@ASSOCIATIONLOGO", SqlDbType.NVarChar).Value = Pram.Associationlogo;
                        Cmd.Parameters.Add("@ASSOCIATIONSTARTEDDATE", SqlDbType.SmallDateTime).Value = Pram.Date;
                        Cmd.Parameters.Add("@REGISTERNUMBER", SqlDbType.NVarChar).Value = Pram.RegisterNo;
                        Cmd.Parameters.Add("@ADDRESS1", SqlDbType.NVarChar).Value = Pram.Address1;
                        Cmd.Parameters.Add("@ADDRESS2", SqlDbType.NVarChar).Value = Pram.Address2;
                        Cmd.Parameters.Add("@CITY", SqlDbType.NVarChar).Value = Pram.City.Trim();
                        Cmd.Parameters.Add("@STATE", SqlDbType.NVarChar).Value = Pram.State.Trim();
                        Cmd.Parameters.Add("@COUNTRY", SqlDbType.NVarChar).Value = Pram.Country.Trim();
                        Cmd.Parameters.Add("@PINCODE", SqlDbType.NVarChar).Value = Pram.Pincode;
                        Cmd.Parameters.Add("@CONTACTNUMBER1", SqlDbType.NVarChar).Value = Pram.ContactNo1;
                        Cmd.Parameters.Add("@CONTACTNUMBER2", SqlDbType.NVarChar).Value = Pram.ContactNo2;
                        Cmd.Parameters.Add("@EMAIL", SqlDbType.NVarChar).Value = Pram.Email;
                        // As on insert, @CREATEDBY takes ClientCode, and Pram.Createdby goes only
                        // to the game rows.
                        Cmd.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = Pram.ClientCode;
                        Cmd.Parameters.Add("@PARENTMAPPING", SqlDbType.NVarChar).Value = Pram.ParentmappingCode;
                        DataSet dsAssociationMasterUpdate = new DataSet();
                        da.Fill(dsAssociationMasterUpdate);
                        // The connection is closed after the update. The game insert Fills below
                        // reopen and close it one call at a time.
                        Cnn.Close();
                        // Same success test as on insert: at least one table, at least one row,
                        // and ERRORSTATUS exactly SUCCESS.
                        if (dsAssociationMasterUpdate.Tables.Count > 0 && dsAssociationMasterUpdate.Tables[0].Rows.Count > 0 && dsAssociationMasterUpdate.Tables[0].Rows[0]["ERRORSTATUS"].ToString() == "SUCCESS")
                        {
                            int icounter = 0;
                            // This method issues only insert calls, one per non-empty code,
                            // through the same procedure used on create. For example, "2,4," sends
                            // game 2 with STATUS "1" and game 4 with STATUS "2".
                            string[] arr = System.Text.RegularExpressions
                             .Regex.Split(Pram.Game.TrimEnd(','), ",");
                            foreach (string str in arr)
                            {
                                if (str != string.Empty)
                                {
                                    icounter += 1;
                                    SqlCommand Cmdassociationgame = new SqlCommand("SELNORIX_ASSOCIATIONGAMEMASTER_INSERT", Cnn);
                                    Cmdassociationgame.CommandType = CommandType.StoredProcedure;
                                    Cmdassociationgame.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = dsAssociationMasterUpdate.Tables[0].Rows[0]["CLIENTCODE"].ToString();
                                    // The association id for each game row is read from the
                                    // update's status row through its ASSOCIATEID column.
                                    Cmdassociationgame.Parameters.Add("@ASSOCIATIONID", SqlDbType.NVarChar).Value = dsAssociationMasterUpdate.Tables[0].Rows[0]["ASSOCIATEID"].ToString();
                                    Cmdassociationgame.Parameters.Add("@GAME", SqlDbType.NVarChar).Value = str;
                                    Cmdassociationgame.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = Pram.Createdby;
                                    Cmdassociationgame.Parameters.Add("@MODIFIEDBY", SqlDbType.NVarChar).Value = Pram.Createdby;
                                    Cmdassociationgame.Parameters.Add("@STATUS", SqlDbType.NVarChar).Value = icounter.ToString();
                                    SqlDataAdapter dsassociationgame = new SqlDataAdapter(Cmdassociationgame);
                                    dsassociationgame.Fill(dsAssociationGameMasterInsert);
                                }
                            }
                            // Tables[1] is mapped into the association list returned to the client
                            // after the update, with DBNull values becoming empty strings.
                            foreach (DataRow row in dsAssociationMasterUpdate.Tables[1].Rows)
                            {
                                AssociationParameter dR = new AssociationParameter();
                                dR.Associationid = row["ASSOCIATIONID"].ToString();
                                dR.AssociationName = row["ASSOCIATINNAME"].ToString();
                                dR.ShortName = row["SHORTNAME"].ToString();
                                dR.Associationlogo = row["ASSOCIATIONLOGO"].ToString();
                                dR.Date = row["ASSOCIATIONSTARTEDDATE"].ToString();
                                dR.RegisterNo = row["REGISTERNUMBER"].ToString();
                                dR.Address1 = row["ADDRESS1"].ToString();
                                dR.Address2 = row["ADDRESS2"].ToString();
                                dR.City = row["CITY"].ToString();
                                dR.State = row["STATE"].ToString();
                                dR.Country = row["COUNTRY"].ToString();
                                dR.Pincode = row["PINCODE"].ToString();
                                dR.ContactNo1 = row["CONTACTNUMBER1"].ToString();
                                dR.ContactNo2 = row["CONTACTNUMBER2"].ToString();
                                dR.Email = row["EMAIL"].ToString();
                                AssociationParam.Add(dR);
                            }
                            // Tables[2] becomes the parent-mapping list: the code comes from
                            // ASSOCIATIONID and the name from PARENTMAPPING.
                            foreach (DataRow row in dsAssociationMasterUpdate.Tables[2].Rows)
                            {
                                Parentmapping lstparentMapping = new Parentmapping();
                                lstparentMapping.ParentmappingCode = row["ASSOCIATIONID"].ToString();
                                lstparentMapping.ParentmappingName = row["PARENTMAPPING"].ToString();
                                lstParentMapping.Add(lstparentMapping);
                            }
                            OB_Association.lstParentmapping = lstParentMapping;
                            OB_Association.lstAssociationParameter = AssociationParam;
                            OB_Association.Status = true;
                            OB_Association.Message = "The Association Master has been Updated Successfully";

                        }
                        else
                        {
                            // Any outcome other than SUCCESS, including an empty first table, is
                            // reported as a duplicate name. This branch indexes no rows, so an
                            // empty result does not throw. Unlike on insert, the name in the
                            // message is not trimmed.
                            OB_Association.Status = false;
                            OB_Association.Message = "The Association Name " + Pram.AssociationName + " has been already exist";
                        }

                    }
                    // Complete also runs after a rejected update, so the master procedure's work
                    // is committed either way unless an exception occurred.
                    transactionScope.Complete();
                }

            }
            catch (Exception Ex)
            {
                OB_Association.Status = false;
                // Failures become Status false with the exception text. The lists are left as the
                // response object had them.
                OB_Association.Message = Ex.Message;
            }
            // Returns the stream produced by CommonUtils.WriteJson for the response.
            return CommonUtils.WriteJson(OB_Association); 
        }
        #endregion
        #region DELETE ASSOCIATION MEMBER REGISTRATION
        /// <summary>
        /// api to delete_associationmember registration
        /// </summary>
        public Stream DELETEASSOCIATION(AssociationParameter Pram)
        {
            // Needs only the association id and client code. On success it returns the association
            // list and parent mappings from the procedure and does no game handling.
            AssociationMaster_DC OB_Association = new AssociationMaster_DC();
            try
            {
                List<AssociationParameter> AssociationParam = new List<AssociationParameter>();
                AssociationParameter dR = new AssociationParameter();
                List<Parentmapping> lstParentMapping = new List<Parentmapping>();
                DataSet dsAssociationGameMasterDelete = new DataSet();


                // Ties the delete procedure to an ambient transaction. Complete commits it, and an
                // exception before Complete rolls it back.
                using (TransactionScope transactionScope = new TransactionScope())
                {
                    using (SqlConnection Cnn = new SqlConnection(Connectionstring))
                    {

                        Cnn.Open();
                        SqlCommand Cmd = new SqlCommand("SELNORIX_ASSOCIATIONMASTER_DELETE", Cnn);
                        SqlDataAdapter da = new SqlDataAdapter(Cmd);
                        Cmd.CommandType = CommandType.StoredProcedure;
                        Cmd.Parameters.Add("@ASSOCIATIONID", SqlDbType.NVarChar).Value = Pram.Associationid;
                        Cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Pram.ClientCode;
                        DataSet dsAssociationMasterDelete = new DataSet();
                        // The delete procedure's result sets are loaded in order. Tables[0] is
                        // expected to hold the status row.
                        da.Fill(dsAssociationMasterDelete);
                        Cnn.Close();

                        // Success requires at least one table, at least one row and ERRORSTATUS
                        // exactly SUCCESS.
                        if (dsAssociationMasterDelete.Tables.Count > 0 && dsAssociationMasterDelete.Tables[0].Rows.Count > 0 && dsAssociationMasterDelete.Tables[0].Rows[0]["ERRORSTATUS"].ToString() == "SUCCESS")
                        {
                            // Tables[1] is mapped as the association list sent back after the
                            // delete.
                            foreach (DataRow row in dsAssociationMasterDelete.Tables[1].Rows)
                            {
                                dR = new AssociationParameter();
                                dR.Associationid = row["ASSOCIATIONID"].ToString();
                                dR.AssociationName = row["ASSOCIATINNAME"].ToString();
                                dR.ShortName = row["SHORTNAME"].ToString();
                                dR.Associationlogo = row["ASSOCIATIONLOGO"].ToString();
                                dR.Date = row["ASSOCIATIONSTARTEDDATE"].ToString();
                                dR.RegisterNo = row["REGISTERNUMBER"].ToString();
                                dR.Address1 = row["ADDRESS1"].ToString();
                                dR.Address2 = row["ADDRESS2"].ToString();
                                dR.City = row["CITY"].ToString();
                                dR.State = row["STATE"].ToString();
                                dR.Country = row["COUNTRY"].ToString();
                                dR.Pincode = row["PINCODE"].ToString();
                                dR.ContactNo1 = row["CONTACTNUMBER1"].ToString();
                                dR.ContactNo2 = row["CONTACTNUMBER2"].ToString();
                                dR.Email = row["EMAIL"].ToString();
                                AssociationParam.Add(dR);
                            }
                            // Tables[2] becomes the parent-mapping list, using the same
                            // ASSOCIATIONID and PARENTMAPPING columns as the other operations.
                            foreach (DataRow row in dsAssociationMasterDelete.Tables[2].Rows)
                            {
                                Parentmapping lstparentMapping = new Parentmapping();
                                lstparentMapping.ParentmappingCode = row["ASSOCIATIONID"].ToString();
                                lstparentMapping.ParentmappingName = row["PARENTMAPPING"].ToString();
                                lstParentMapping.Add(lstparentMapping);
                            }
                            OB_Association.lstParentmapping = lstParentMapping;
                            OB_Association.lstAssociationParameter = AssociationParam;
                            OB_Association.Status = true;
                            OB_Association.Message = "The Association Master has been Deleted Successfully";

                        }
                        else
                        {
                            // An empty status table throws here and becomes a catch response. An
                            // ERRORSTATUS of TRANSACTION selects the in-use message, and every
                            // other status is reported as a mapping conflict.
                            if (dsAssociationMasterDelete.Tables[0].Rows[0]["ERRORSTATUS"].ToString() == "TRANSACTION")
                            {
                                OB_Association.Status = false;
                                OB_Association.Message = "The Association used in transaction cannot be deleted";
                            }

                            else
                            {
                                OB_Association.Status = false;
                                OB_Association.Message = "The Association Name has been used in association mapping";
                            }
                        }

                    }
                    // Complete runs for both success and refusal, so only an exception rolls the
                    // scope back.
                    transactionScope.Complete();
                }

            }
            catch (Exception Ex)
            {
                OB_Association.Status = false;
                // Exceptions become Status false with their message.
                OB_Association.Message = Ex.Message;
            }
            // Returns the WriteJson stream for whichever outcome was recorded.
            return CommonUtils.WriteJson(OB_Association); 
        }
        #endregion
        #region FETCH GAMEASSOCIATION MEMBER REGISTRATION
        /// <summary>
        /// api to fetch the games and details of an association
        /// </summary>
        public Stream FETCHGAMEASSOCIATION(AssociationParameter Pram)
        {
            // This read-only fetch uses no TransactionScope. The lists are created before the try
            // but are attached to the response only after the query completes without error.
            AssociationMaster_DC OB_Association = new AssociationMaster_DC();
            List<AssociationParameter> AssociationParam = new List<AssociationParameter>();
            List<AssociationGame> AssociationGame = new List<AssociationGame>();
            List<Parentmapping> lstParentMapping = new List<Parentmapping>();
            try
            {
                using (SqlConnection cnn = new SqlConnection(Connectionstring))
                {
                    // The command is bound to the connection before it is opened. Opening the
                    // connection explicitly means Fill leaves it open, and Close below releases
                    // it.
                    SqlCommand cmd = new SqlCommand("SELNORIX_ASSOCIATIONGAME_FETCH", cnn);
                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    cnn.Open();
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Pram.ClientCode;
                    cmd.Parameters.Add("@ASSOCIATIONID", SqlDbType.NVarChar).Value = Pram.Associationid;
                    DataSet ds = new DataSet();
                    da.Fill(ds);
                    cnn.Close();
                    // ds is always non-null after construction, so the real check is Tables.Count.
                    // A result with only one table throws on Tables[1] and lands in the catch.
                    if (ds != null && ds.Tables.Count > 0)
                    {

                        foreach (DataRow row in ds.Tables[0].Rows)
                        {

                            AssociationGame Associationgamedr = new AssociationGame();
                            Associationgamedr.AssociationGameCode = row["GAMECODE"].ToString();
                            Associationgamedr.AssociationGameDesc = row["GAMEDESC"].ToString();

                            // A game counts as checked when ISCHECKED has any non-empty text.
                            // DBNull and empty strings give false, while any other value, such as
                            // "0", gives true.
                            Associationgamedr.ischecked = string.IsNullOrEmpty(row["ISCHECKED"].ToString()) == true ? false : true;
                            AssociationGame.Add(Associationgamedr);
                        }                        
                        // Tables[1] holds the association's details. Here PARENTMAPPING is copied
                        // into ParentmappingCode instead of into a separate parent-mapping list.
                        foreach (DataRow row in ds.Tables[1].Rows)
                        {
                            AssociationParameter OB_AssociationParam = new AssociationParameter();
                            OB_AssociationParam.Associationid = row["ASSOCIATIONID"].ToString();
                            OB_AssociationParam.AssociationName = row["ASSOCIATINNAME"].ToString();
                            OB_AssociationParam.ShortName = row["SHORTNAME"].ToString();
                            OB_AssociationParam.Associationlogo = row["ASSOCIATIONLOGO"].ToString();
                            OB_AssociationParam.Date = row["ASSOCIATIONSTARTEDDATE"].ToString();
                            OB_AssociationParam.RegisterNo = row["REGISTERNUMBER"].ToString();
                            OB_AssociationParam.Address1 = row["ADDRESS1"].ToString();
                            OB_AssociationParam.Address2 = row["ADDRESS2"].ToString();
                            OB_AssociationParam.City = row["CITY"].ToString();
                            OB_AssociationParam.State = row["STATE"].ToString();
                            OB_AssociationParam.Country = row["COUNTRY"].ToString();
                            OB_AssociationParam.Pincode = row["PINCODE"].ToString();
                            OB_AssociationParam.ContactNo1 = row["CONTACTNUMBER1"].ToString();
                            OB_AssociationParam.ContactNo2 = row["CONTACTNUMBER2"].ToString();
                            OB_AssociationParam.Email = row["EMAIL"].ToString();
                            OB_AssociationParam.ParentmappingCode = row["PARENTMAPPING"].ToString();
                            AssociationParam.Add(OB_AssociationParam);
                        }

                    }
                }
                OB_Association.lstAssociationParameter = AssociationParam;
                // lstParentMapping is never filled in this method, so an empty list is sent.
                OB_Association.lstParentmapping = lstParentMapping;
                // Status and Message are not set on success, so they keep whatever values
                // AssociationMaster_DC starts with.
                OB_Association.lstAssociationGame = AssociationGame;
            }
            catch (Exception Ex)
            {
                OB_Association.Status = false;
                // On failure the lists are not attached, and only Status false and the exception
                // text are set.
                OB_Association.Message = Ex.Message.ToString();
            }
            return CommonUtils.WriteJson(OB_Association); 
        }
        #endregion
        #region FETCH ASSOCIATION MEMBER REGISTRATION
        /// <summary>
        /// api to fetch_associationmember registration member group,subgroup,gender,association name
        /// </summary>
        public Stream FETCHMEMBERREGISTRATION(MemberRegistrationParam Pram)
        {
            // This method has no try/catch. A SQL error, too few result sets or an unparsable date
            // propagates to the caller instead of becoming a failure response.
            MemberRegistration_DC OB_MemberRegistration = new MemberRegistration_DC();
            List<MemberRegistrationParam> MemberRegistrationUpdate = new List<MemberRegistrationParam>();
            List<MemberGroup> OB_MemberGroup = new List<MemberGroup>();
            List<MemberSubGroup> OB_MemberSubGroup = new List<MemberSubGroup>();
            List<Gender> OB_Gender = new List<Gender>();
            List<AssociationMaster> OB_AssociationMaster = new List<AssociationMaster>();
            List<Game> OB_Game = new List<Game>();
            // The using block disposes the connection, which closes it. There is no explicit Close
            // call.
            using (SqlConnection cnn = new SqlConnection(Connectionstring))
            {
                SqlCommand cmd = new SqlCommand("SELNORIX_ASSOCIATIONMEMBERREGISTRATION_FETCH", cnn);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Pram.ClientCode;
                SqlDataAdapter da = new SqlDataAdapter(cmd);
                // Because the connection is opened before Fill, Fill leaves it open until the
                // using block ends.
                cnn.Open();
                DataSet ds = new DataSet();
                da.Fill(ds);
                // Result sets 0 to 3 and 5 are read by index, so the procedure must return at
                // least six of them or Tables[5] throws.
                if (ds != null && ds.Tables.Count > 0)
                {
                    // Tables[0] supplies the gender choices as code and description pairs.
                    foreach (DataRow row in ds.Tables[0].Rows)
                    {
                        Gender gendr = new Gender();
                        gendr.GenderCode = row["GENDERCODE"].ToString();
                        gendr.GenderDesc = row["GENDERDESC"].ToString();
                        OB_Gender.Add(gendr);
                    }
                    // Tables[1] supplies the member groups as code and description pairs.
                    foreach (DataRow row in ds.Tables[1].Rows)
                    {
                        MemberGroup dr = new MemberGroup();
                        dr.GroupCode = row["GROUPCODE"].ToString();
                        dr.GroupDesc = row["GROUPDESC"].ToString();
                        OB_MemberGroup.Add(dr);
                    }
                    // Tables[2] supplies the subgroups, and METADATATYPECODE is carried into
                    // SubGroupType.
                    foreach (DataRow row in ds.Tables[2].Rows)
                    {
                        MemberSubGroup dr = new MemberSubGroup();
                        dr.SubGroupCode = row["SUBGROUPCODE"].ToString();
                        dr.SubGroupDesc = row["SUBGROUPDESC"].ToString();
                        dr.SubGroupType = row["METADATATYPECODE"].ToString();
                        OB_MemberSubGroup.Add(dr);
                    }


                    // Tables[3] supplies only the id and name of each association for selection
                    // lists.
                    foreach (DataRow row in ds.Tables[3].Rows)
                    {
                        AssociationMaster dr = new AssociationMaster();
                        dr.AssociationCode = row["ASSOCIATIONID"].ToString();
                        dr.AssociationName = row["ASSOCIATINNAME"].ToString();
                        OB_AssociationMaster.Add(dr);
                    }

                    // Tables[5] supplies one row per registered member, and each row is flattened
                    // into a MemberRegistrationParam.
                    foreach (DataRow row in ds.Tables[5].Rows)
                    {
                        MemberRegistrationParam dr = new MemberRegistrationParam();
                        dr.Associationid = row["ASSOCIATIONID"].ToString();

                        dr.Memberid = row["ASSOCIATIONMEMBERID"].ToString();
                        dr.ClientCode = row["CLIENTCODE"].ToString();
                        dr.RegistrationNo = row["REGISTRATIONNUMBER"].ToString();

                        // REGISTRATIONDATE is turned into text, parsed with the current culture,
                        // and then reduced to its short date form in that culture. A DBNull
                        // becomes an empty string, which Convert.ToDateTime rejects with a
                        // FormatException that escapes the method.
                        DateTime date = Convert.ToDateTime(row["REGISTRATIONDATE"].ToString());
                        dr.RegistrationDate = date.ToShortDateString();
                        // Date of birth and the effective dates are passed on as raw ToString
                        // text, unlike the registration date.
                        dr.DOB = row["DATEOFBIRTH"].ToString();
                        dr.ContactNo1 = row["CONTACTNUMBER1"].ToString();
                        dr.ContactNo2 = row["CONTACTNUMBER2"].ToString();
                        dr.MemberPhoto = row["MEMBERPHOTO"].ToString();
                        dr.Email = row["EMAIL"].ToString();
                        dr.Address = row["ADDRESS"].ToString();
                        dr.FathersName = row["FATHERSNAME"].ToString();
                        dr.EffectiveFrom = row["EFFECTIVEFROM"].ToString();
                        // The column name EFFETIVETO is read exactly as the result set spells it.
                        dr.EffectiveTo = row["EFFETIVETO"].ToString();
                        dr.City = row["CITY"].ToString();
                        dr.State = row["STATE"].ToString();
                        dr.Country = row["COUNTRY"].ToString();
                        dr.Pincode = row["PINCODE"].ToString();
                        dr.GenderCode = row["GENDERCODE"].ToString();
                        dr.GenderName = row["GENDERDESC"].ToString();
                        dr.GroupCode = row["GRPCODE"].ToString();
                        dr.GroupName = row["GRPNAME"].ToString();
                        dr.SubGroupCode = row["SUBGRPCODE"].ToString();
                        dr.SubGroupName = row["SUBGRPNAME"].ToString();
                        // Associationid is assigned a second time from the same column, so its
                        // value does not change.
                        dr.Associationid = row["ASSOCIATIONID"].ToString();
                        dr.AssociationName = row["ASSOCIATINNAME"].ToString();
                        dr.Placeofbirth = row["PLACEOFBIRTH"].ToString();
                        dr.Ageproof = row["AGEPROOF"].ToString();
                        dr.Identificationmarks = row["IDENTIFICATIONMARKS"].ToString();
                        dr.Biometrics = row["BIOMETRICS"].ToString();
                        // The identity document numbers are copied as plain strings, with DBNull
                        // becoming empty.
                        dr.Aadharnumber = row["AADHARNUMBER"].ToString();
                        dr.Pannumber = row["PANNUMBER"].ToString();
                        dr.Passportnumber = row["PASSPORTNUMBER"].ToString();
                        dr.Personalcontactnumber = row["PERSONALCONTACTNUMBER"].ToString();
                        dr.Personalemailid = row["PERSONALEMAILID"].ToString();
                        dr.Gaurdiancontactnumber = row["GAURDIANCONTACTNUMBER"].ToString();
                        dr.Gaurdianemail = row["GAURDIANEMAIL"].ToString();
                        dr.Firstname = row["FIRSTNAME"].ToString();
                        dr.Lastname = row["LASTNAME"].ToString();
                        dr.Alicename = row["ALICENAME"].ToString();
                        dr.Age = row["AGE"].ToString();
                        MemberRegistrationUpdate.Add(dr);
                    }

                }

            }
            // The lookup lists and member rows are attached only after the using block completes.
            OB_MemberRegistration.lstAssociationMasterName = OB_AssociationMaster;
            OB_MemberRegistration.lstGender = OB_Gender;
            OB_MemberRegistration.lstMemberGroupDetails = OB_MemberGroup;
            OB_MemberRegistration.lstMemberSubGroupDetails = OB_MemberSubGroup;
            OB_MemberRegistration.lstMemberRegistrationParameter = MemberRegistrationUpdate;
            // OB_Game is never filled in this method, so an empty game list is sent.
            OB_MemberRegistration.lstGame = OB_Game;
            // Returns the stream produced by CommonUtils.WriteJson for the assembled registration
            // data.
            return CommonUtils.WriteJson(OB_MemberRegistration); 
        }
        #endregion


        #endregion
    }
}
