/*
 * Fetches the association setup for one client code from a stored procedure that returns three
 * result sets: games, parent mappings and association details. Each set's rows are copied into its
 * own list of data contract objects. The three lists are attached to one container, which is
 * written out as a JSON stream.
 */
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Configuration;
using System.ServiceModel.Web;
using System.IO;
using System.Data.SqlClient;
using System.Data;
using System.ServiceModel.Channels;
using ALRILIX.DataContract;
using System.Transactions;
using System.Runtime.Serialization.Json;

using ALRILIX.AndroidDataContract;



namespace ALRILIX
{
    public partial class AlriLix : IAlriLix
    {
        string connectionString;

        /// <summary>
        /// Pram supplies only ClientCode here. If no tables come back, the result carries empty
        /// lists.
        /// </summary>
        public Stream FETCHASSOCIATION(AssociationParameter Pram)
        {
            // The lists start empty, so the container is filled even when the procedure returns
            // nothing.
            AssociationMaster_DC OUTERTABLE = new AssociationMaster_DC();
            List<AssociationParameter> lstAssociationParameter = new List<AssociationParameter>();
            List<AssociationGame> lstAssociationGame = new List<AssociationGame>();
            List<Parentmapping> lstParentmapping = new List<Parentmapping>();

            using (SqlConnection con = new SqlConnection(this.Connectionstring))
            {
                SqlCommand cmd = new SqlCommand("AGAPT_ASSOCIATIONMASTER_FETCH", con);
                SqlDataAdapter da = new SqlDataAdapter(cmd);
                cmd.CommandType = CommandType.StoredProcedure;                
                cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Pram.ClientCode;
                // The connection is opened before Fill and stays open until the using block
                // disposes it.
                con.Open();
                DataSet ds = new DataSet();
                da.Fill(ds);
                // The loops below read Tables[0], Tables[1] and Tables[2] by position, so the
                // procedure must return three result sets in that order.
                if (ds != null && ds.Tables.Count > 0)
                {
                    //Association

                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        AssociationGame lstgame = new AssociationGame();
                        // A DBNull column becomes an empty string through ToString.
                        lstgame.AssociationGameCode = dr["GAMECODE"].ToString();
                        lstgame.AssociationGameDesc = dr["GAMEDESC"].ToString();
                        // Every game starts unchecked.
                        lstgame.ischecked = false;
                        lstAssociationGame.Add(lstgame);
                    }

                    //Parent
                    foreach (DataRow dr in ds.Tables[1].Rows)
                    {
                        Parentmapping lstParentmappings = new Parentmapping();
                        // The association id is used as the parent mapping's code.
                        lstParentmappings.ParentmappingCode = dr["ASSOCIATIONID"].ToString();
                        lstParentmappings.ParentmappingName = dr["PARENTMAPPING"].ToString();
                        lstParentmapping.Add(lstParentmappings);
                    }

                    //Association Edit
                    foreach (DataRow dr in ds.Tables[2].Rows)
                    {
                        AssociationParameter lstdetails = new AssociationParameter();
                        lstdetails.Associationid = dr["ASSOCIATIONID"].ToString();
                        // Column names must match the procedure's output exactly as written,
                        // including ASSOCIATINNAME.
                        lstdetails.AssociationName = dr["ASSOCIATINNAME"].ToString();
                        lstdetails.ShortName  = dr["SHORTNAME"].ToString();
                        lstdetails.Associationlogo = dr["ASSOCIATIONLOGO"].ToString();
                        // The start date is kept as the text ToString produces and is not parsed.
                        lstdetails.Date = dr["ASSOCIATIONSTARTEDDATE"].ToString();
                        lstdetails.RegisterNo = dr["REGISTERNUMBER"].ToString();

                        lstdetails.Address1 = dr["ADDRESS1"].ToString();
                        lstdetails.Address2 = dr["ADDRESS2"].ToString();
                        lstdetails.City = dr["CITY"].ToString();
                        lstdetails.State = dr["STATE"].ToString();
                        lstdetails.Country = dr["COUNTRY"].ToString();
                        lstdetails.Pincode = dr["PINCODE"].ToString();
                        lstdetails.ContactNo1 = dr["CONTACTNUMBER1"].ToString();
                        lstdetails.ContactNo2 = dr["CONTACTNUMBER2"].ToString();
                        lstdetails.Email = dr["EMAIL"].ToString();

                        lstAssociationParameter.Add(lstdetails);
                    }
                }
                
            }
            // The lists are attached after the connection has been disposed.
            OUTERTABLE.lstAssociationParameter = lstAssociationParameter;
            OUTERTABLE.lstParentmapping = lstParentmapping;
            OUTERTABLE.lstAssociationGame = lstAssociationGame;
            // CommonUtils.WriteJson produces the stream that is returned.
            return CommonUtils.WriteJson(OUTERTABLE);
        }
    }
}
