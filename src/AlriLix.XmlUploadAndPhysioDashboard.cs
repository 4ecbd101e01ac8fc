/*
 * Serves training plans, XML uploads, a physio dashboard, message groups and exercise lists. Most
 * public methods call a stored procedure through a connection built from Connectionstring, copy
 * the result rows into a DataContract object and return it as a JSON stream through
 * CommonUtils.WriteJson. The XML methods form a flow: FetchXMLFile turns an uploaded XML file into
 * one SQL table per inferred DataSet table and returns their names. ViewXMLFile then reads one
 * chosen table back and renders it as an HTML string. QuoteIdentifier brackets every table or
 * column name that these methods place into SQL text.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Net.Mail;
using System.IO;
using System.Data.SqlClient;
using System.Data;
using System.Web;
using System.Web.Compilation;
using System.Transactions;
using System.Web.Security;
using System.Security.Cryptography;
using System.Reflection;
using System.Xml;



namespace ALRILIX
{
    public partial class AlriLix : IAlriLix
    {

        /// <summary>
        /// Loads a plan for a client and training code and expects the procedure to return at least
        /// five result sets, read by position. Table 0 gives the header, 1 the participants, 2 the
        /// dated segments, 3 the plan dates and 4 a flat segment list. A missing result set makes
        /// the Tables indexer throw before any JSON is written.
        /// </summary>
        public Stream TrainingplanEdit(DataContract.TrainingInput InputValues)
        {
            DataSet ds = new DataSet();
            DataContract.TrainingInput ret = new DataContract.TrainingInput();
            ret.lstTrainingPlans = new List<DataContract.TrainingInput>();
            ret.lstparticipantdetails = new List<DataContract.TrainingInput>();
            DataContract.RequestEventTemplateEntity Response = new DataContract.RequestEventTemplateEntity();
            Response.plans = new List<DataContract.plans>();
            Response.segments = new List<DataContract.segments>();
            Response.lstEventTemplateParticipants = new List<DataContract.EventTemplateParticipants>();

            // The using block disposes the connection after the return inside it has built the
            // stream.
            using (SqlConnection con = new SqlConnection(Connectionstring))
            {
                SqlCommand cmd = new SqlCommand("AGAPT_TRAININGS_PLANLOAD ", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = InputValues.Clientcode;
                cmd.Parameters.Add("@TRAININGCODE", SqlDbType.NVarChar).Value = InputValues.Trainingcode;
                con.Open();
                SqlDataAdapter da = new System.Data.SqlClient.SqlDataAdapter(cmd);
                da.Fill(ds);
                if (ds != null)
                {
                    // Each row overwrites the same header fields, so with several rows the last
                    // one wins. With no rows the header fields keep their initial values.
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        Response.EventCode = dr["PLANCODE"].ToString();
                        Response.Eventname = dr["PLANNAME"].ToString();
                        Response.CreatedBy = dr["CREATEDBY"].ToString();
                        Response.startdate = dr["STARTDATE"].ToString();
                        Response.enddate = dr["ENDDATE"].ToString();
                        Response.starttime = dr["STARTTIME"].ToString();
                        Response.endtime = dr["ENDTIME"].ToString();

                    }

                    // Adds one participant entry per row, in the order the procedure returns them.
                    foreach (DataRow dr in ds.Tables[1].Rows)
                    {
                        DataContract.EventTemplateParticipants CompanyPermissionDetails = new DataContract.EventTemplateParticipants();

                        CompanyPermissionDetails.TeamCode = dr["TEAMCODE"].ToString();
                        CompanyPermissionDetails.Teamname = dr["TEAMNAME"].ToString();
                        CompanyPermissionDetails.ParticipantTypecode = dr["PARTICIPANTTYPECODE"].ToString();
                        CompanyPermissionDetails.ParticipantTypename = dr["PARTICIPANTTYPEDESC"].ToString();
                        CompanyPermissionDetails.Participantcode = dr["PARTICIPANTCODE"].ToString();
                        CompanyPermissionDetails.Participantname = dr["PARTICIPANTNAME"].ToString();
                        Response.lstEventTemplateParticipants.Add(CompanyPermissionDetails);
                    }
                   
                    // Each row here is one plan date. It collects the matching rows of table 2 by
                    // comparing PLANDATE as strings, so both result sets must format the date the
                    // same way. With 3 dates and 10 segment rows this makes 30 comparisons.
                    foreach (DataRow dr in ds.Tables[3].Rows)
                    {

                        DataContract.plans CompanyPermissionDetails = new DataContract.plans();
                        DataContract.plans CompanyPermissionDetails1 = new DataContract.plans();
                        CompanyPermissionDetails1.segments = new List<DataContract.segments>();
                        string ff = dr["PLANDATE"].ToString();
                        foreach (DataRow dr1 in ds.Tables[2].Rows)
                        {

                            // A segment object is created for every inner row, but it is added
                            // only when the dates match.
                            DataContract.segments CompanyPermissionDetails2 = new DataContract.segments();
                            if (dr["PLANDATE"].ToString() == dr1["PLANDATE"].ToString())
                            {
                                // Convert.ToInt32 on a DBNull value throws InvalidCastException,
                                // so a null STARTTIME or DURATION in a matching row fails the
                                // whole call.
                                CompanyPermissionDetails2.start = Convert.ToInt32(dr1["STARTTIME"]);
                                CompanyPermissionDetails2.duration = Convert.ToInt32(dr1["DURATION"]);
                                CompanyPermissionDetails1.segments.Add(CompanyPermissionDetails2);
                            }
                        }

                        // The date string is parsed with the server's current culture. In the
                        // "dd/MM/yy" output, '/' is the culture's date separator, so the category
                        // label can use another separator under some cultures.
                        CompanyPermissionDetails.category = Convert.ToDateTime(dr["PLANDATE"].ToString()).ToString("dd/MM/yy");
                        // Only the segment list of the helper object is kept; the helper itself is
                        // dropped.
                        CompanyPermissionDetails.segments = CompanyPermissionDetails1.segments;
                        Response.plans.Add(CompanyPermissionDetails);
                    }
                    // Each table 4 row becomes a segment tagged with its PLANCODE. Here the values
                    // are converted from their strings, so an empty STARTTIME or DURATION throws
                    // FormatException.
                    foreach (DataRow dr in ds.Tables[4].Rows)
                    {
                        DataContract.segments CompanyPermissionDetails = new DataContract.segments();
                        CompanyPermissionDetails.plancode = dr["PLANCODE"].ToString();
                        CompanyPermissionDetails.start = Convert.ToInt32(dr["STARTTIME"].ToString());
                        CompanyPermissionDetails.duration = Convert.ToInt32(dr["DURATION"].ToString());
                        Response.segments.Add(CompanyPermissionDetails);
                    }
                }


                return CommonUtils.WriteJson(Response);
            }
        }
     
        /// <summary>
        /// Classifies a rating against the MIN and MAX range stored for a test code. A rating below
        /// MIN gives "red", one from MIN up to but not including MAX gives "Yellow", and anything
        /// else gives "green". For MIN 40 and MAX 70, a rating of 39.9 gives red, 55 gives Yellow
        /// and 70 gives green. Only the first range row is used, because a non-empty rating returns
        /// inside the loop.
        /// </summary>
        public string ConvertRangeBasedColorontest(string Testname, string wellnessrating, string ranges)
        {
            try
            {
                String colour = "";
                bool ii;
                // Holds the MIN and MAX strings of the row being checked. The decimals are parsed
                // from these strings.
                AlriLix.values objvalue = new AlriLix.values();
                DataTable dt = new DataTable();
                using (SqlConnection mySqlConnection = new SqlConnection(Connectionstring))
                {
                    using (SqlCommand cmd = new SqlCommand("FETCHRANGEBASEDCOLOR", mySqlConnection))
                    {
                        cmd.Parameters.AddWithValue("@TESTCODE", Testname);
                        cmd.CommandType = CommandType.StoredProcedure;
                        SqlDataAdapter da = new System.Data.SqlClient.SqlDataAdapter(cmd);
                        DataSet ds = new DataSet();
                        da.Fill(ds);
                        mySqlConnection.Close();
                        if (ds != null)
                            mySqlConnection.Open();
                        foreach (DataRow dr in ds.Tables[0].Rows)
                        {
                            objvalue.MIN_VALUE = dr["MIN"].ToString();
                            objvalue.MAX_VALUE = dr["MAX"].ToString();
                            // A null or empty rating never returns inside the loop. The loop runs
                            // over every row, and the method ends with the empty colour.
                            if (wellnessrating == null || wellnessrating == "")
                            {
                                ii = false;
                            }
                            else
                            {
                                // Convert.ToDecimal parses with the current culture. A non-numeric
                                // rating or bound throws FormatException, which the catch block
                                // rethrows.
                                if (Convert.ToDecimal(wellnessrating) < Convert.ToDecimal(objvalue.MIN_VALUE))
                                {
                                    colour = "red";
                                }
                                else if (Convert.ToDecimal(wellnessrating) < Convert.ToDecimal(objvalue.MAX_VALUE))
                                {
                                    colour = "Yellow";
                                }
                                else
                                    colour = "green";
                                return colour;

                            }

                        }
                    }
                    // Reached when there are no range rows or the rating is empty, so the caller
                    // gets an empty string.
                    return colour;
                }

            }

            catch (Exception Ex)
            {
                throw Ex;
            }
        }

        /// <summary>
        /// Wraps a name in square brackets and doubles every closing bracket inside it, so "a]b"
        /// becomes "[a]]b]". A null name becomes "[]". Callers concatenate the result into SQL text
        /// as a table or column name.
        /// </summary>
        private static string QuoteIdentifier(string name)
        {
            return "[" + (name ?? string.Empty).Replace("]", "]]") + "]";
        }

        /// <summary>
        /// Creates the XMLDATA table with one NVARCHAR(50) column per entry of request.tabledata,
        /// converted with Convert.ToString. It returns an empty upload response.
        /// </summary>
        public Stream Tablecreate(DataContract.xmlupload request)
        {
            String table = "XMLDATA";
            String Columns = string.Empty;

            foreach (Object OBJ in request.tabledata)
            {
                Columns = Columns + QuoteIdentifier(Convert.ToString(OBJ)) + " NVARCHAR(50), ";
            }
            SqlConnection conn = new SqlConnection(Connectionstring);
            // The existence check matches only on table name in the current database. If XMLDATA
            // already exists, it is left unchanged even when its columns differ from the request.
            String SqlCommand = "if not exists (SELECT TABLE_NAME FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = '" + table + "') CREATE TABLE   XMLDATA  (" + Columns + ")";
            SqlCommand mySqlCommand = new SqlCommand(SqlCommand, conn);
            conn.Open();
            mySqlCommand.ExecuteNonQuery();
            conn.Close();
            DataContract.ResponsexmlUpload Response = new DataContract.ResponsexmlUpload();
            return CommonUtils.WriteJson(Response);
        }

        public void WriteToServer(DataTable table)
        {

        }

        public Stream InsertXML(DataContract.xmlupload request)
        {
            String table = "XMLDATA";
            String Filename = table;       
            String filecontents = System.IO.File.ReadAllText(Filename);
            SqlConnection mySqlConnection = new SqlConnection(Connectionstring);       
            SqlCommand mySqlCommand = new SqlCommand("InsertXMLData", mySqlConnection);
            mySqlCommand.CommandType = CommandType.StoredProcedure;
            mySqlCommand.Parameters.AddWithValue("@xmlfile", filecontents);
            mySqlConnection.Open();
            mySqlCommand.ExecuteNonQuery();
            mySqlConnection.Close();
            DataContract.ResponsexmlUpload Response = new DataContract.ResponsexmlUpload();
            return CommonUtils.WriteJson(Response);        
        }


        /// <summary>
        /// Returns the game list for a client and user from AGAPT_XMLUPLOAD_FETCH, together with
        /// placeholder upload details. lstXmluploadEntryTable is returned empty.
        /// </summary>
        public Stream FETCH_XMLUPLOAD(DataContract.xmlupload Pram)
        {
            DataContract.XmlUpload_DC Response = new DataContract.XmlUpload_DC();
            Response.lstXmluploadEntryGame = new List<DataContract.xmlupload>();
            Response.lstXmluploadEntryTable = new List<DataContract.xmlupload>();
            Response.lstXMLDetails = new List<DataContract.xmlupload>();

            DataTable dtET = new DataTable();
            dtET.Columns.Add("ID");

            try
            {
                using (SqlConnection con = new SqlConnection(Connectionstring))
                {
                    SqlCommand cmd = new SqlCommand("AGAPT_XMLUPLOAD_FETCH", con);
                    SqlDataAdapter da = new SqlDataAdapter(cmd);

                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Pram.Clientcode;
                    // The procedure's @USERCODE is taken from the request's Createdby field.
                    cmd.Parameters.Add("@USERCODE", SqlDbType.NVarChar).Value = Pram.Createdby;
                    cmd.Parameters.Add("@USERREFCODE", SqlDbType.NVarChar).Value = Pram.Userreferencecode;
                    con.Open();

                    DataSet ds = new DataSet();
                    da.Fill(ds);
                    DataContract.xmlupload Response1;

                    // Only the first result set is read. Each row becomes a game entry holding its
                    // code and description.
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        Response1 = new DataContract.xmlupload();
                        Response1.Game = dr["GAMECODE"].ToString();
                        Response1.GameName = dr["GAMEDESC"].ToString();
                        Response.lstXmluploadEntryGame.Add(Response1);
                    }
                    foreach (DataRow dr in dtET.Rows)
                    {
                        dtET.Rows.Add(new object[] { dr["ID"] });
                    }

                    int i;

                    // This loop runs exactly once, so lstXMLDetails always holds a single entry
                    // with every field set to the empty string.
                    for (i = 0; i < 1; i++)
                    {
                        DataContract.xmlupload Response2 = new DataContract.xmlupload();
                        Response2.Clientcode = string.Empty;
                        Response2.Module = string.Empty;
                        Response2.ModuleName = string.Empty;
                        Response2.XMLID = string.Empty;
                        Response2.TABLEID = string.Empty;
                        Response2.Createdby = string.Empty;
                        Response.lstXMLDetails.Add(Response2);
                    }

                }

                return CommonUtils.WriteJson(Response);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Loads an uploaded XML file into SQL Server and returns the names of the tables it
        /// produced. DataSet.ReadXml infers one table per repeating element and adds linking
        /// columns for nested elements. Each inferred table is created as all-NVARCHAR(50) columns,
        /// or emptied if it already exists, and then bulk-copied.
        /// </summary>
        public Stream FetchXMLFile(DataContract.RequestxmlUpload request)
        {
            DataContract.ResponsexmlUpload Response = new DataContract.ResponsexmlUpload();
            // Path.GetFileName drops any directory part of the requested name, so "a/b/c.xml"
            // opens "c.xml" inside the UploadPath folder. The stream opens outside the try block,
            // so a missing file throws to the caller instead of setting "Invalid".
            FileStream fs = new FileStream(Path.Combine(System.Configuration.ConfigurationManager.AppSettings["UploadPath"], Path.GetFileName(request.Filename)), FileMode.Open, FileAccess.Read);
            DataSet ds = new DataSet();

            try
            {
                XmlReaderSettings settings = new XmlReaderSettings();
                // With DTD processing prohibited, a document that contains a DTD makes ReadXml
                // throw, and the catch block turns that into the "Invalid" result. With a null
                // XmlResolver, no external resources are fetched while reading.
                settings.DtdProcessing = DtdProcessing.Prohibit;
                settings.XmlResolver = null;
                using (XmlReader reader = XmlReader.Create(fs, settings))
                {
                    ds.ReadXml(reader);
                }
                // A document that yields no tables makes this indexer throw, which also ends in
                // "Invalid".
                DataTable ID = ds.Tables[0];
                foreach (DataTable dt in ds.Tables)
                {
                    String table = dt.TableName;
                    String Columns = string.Empty;

                    foreach (DataColumn dcol in dt.Columns)
                    {
                        Columns = Columns + QuoteIdentifier(dcol.ColumnName) + " NVARCHAR(50), ";
                    }
                    SqlConnection conn = new SqlConnection(Connectionstring);
                    // The existence check takes the name as the @TABLENAME parameter, while the
                    // DDL uses the bracketed name. An existing table is emptied with DELETE, so
                    // each upload replaces the earlier rows of tables with the same name.
                    String SqlCommand = "if not exists (SELECT TABLE_NAME FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = @TABLENAME) CREATE TABLE  " + QuoteIdentifier(table) + "  (" + Columns + ") ELSE DELETE FROM " + QuoteIdentifier(table);
                    SqlCommand mySqlCommand = new SqlCommand(SqlCommand, conn);
                    mySqlCommand.Parameters.AddWithValue("@TABLENAME", table);
                    conn.Open();
                    mySqlCommand.ExecuteNonQuery();
                    conn.Close();

                    // SqlBulkCopy needs an open connection when WriteToServer runs, so the
                    // connection closed after the DDL is opened again here. With no column
                    // mappings, columns are matched by position. An existing table whose columns
                    // are in a different order therefore receives shifted values, and a value over
                    // 50 characters makes the copy fail.
                    using (SqlBulkCopy objbulk = new SqlBulkCopy(conn))
                    {
                        objbulk.DestinationTableName = table;
                        conn.Open();
                        objbulk.WriteToServer(dt);
                        conn.Close();
                    }


                }

                // Runs only after every table loaded. If a later table fails, the earlier tables
                // stay written, because no transaction spans the loop.
                Response.lsttablenames = new List<DataContract.tables>();

                List<DataContract.ResponsexmlUpload> lsttablenames1 = new List<DataContract.ResponsexmlUpload>();
                // The names come back in DataSet order, so the caller can pass one of them as
                // selectedTable to ViewXMLFile.
                foreach (DataTable dt in ds.Tables)
                {
                    DataContract.tables xml = new DataContract.tables();
                    
                        xml.Tables = dt.TableName;
                    Response.lsttablenames.Add(xml);
                }
               
               

            }

            catch (Exception e)
            {
                // The exception details are dropped. If the failure came before the name list was
                // built, lsttablenames is left unset in the response.
                Response.result = "Invalid";
            }
            return CommonUtils.WriteJson(Response);
        }

        /// <summary>
        /// Keeps the first row for each value of colName and removes every later row with the same
        /// value. The passed table is changed in place, and the same instance is returned. For the
        /// values A, B, A, C, B, the third and fifth rows are removed, leaving A, B, C.
        /// </summary>
        public DataTable RemoveDuplicateRows(DataTable dTable, string colName)
        {
            Hashtable hTable = new Hashtable();
            ArrayList duplicateList = new ArrayList();

            //Add list of all the unique item value to hashtable, which stores combination of key, value pair.
            //And add duplicate item value in arraylist.
            foreach (DataRow drow in dTable.Rows)
            {
                // Keys compare by value equality, and DBNull.Value is a single instance, so every
                // null after the first null counts as a duplicate.
                if (hTable.Contains(drow[colName]))
                    duplicateList.Add(drow);
                else
                    hTable.Add(drow[colName], string.Empty);
            }

            //Removing a list of duplicate items from datatable.
            foreach (DataRow dRow in duplicateList)
                dTable.Rows.Remove(dRow);


            //Datatable which contains unique records will be return as output.
            return dTable;
        }

        string abx;
        public string Filename { get => abx; set => abx = value; }
        /// <summary>
        /// Reads every row of the table named by request.selectedTable and returns it as an HTML
        /// table string in TableDetails. The name is bracketed as a single identifier, so "dbo.X"
        /// is looked up as a table literally named "dbo.X" rather than as schema dbo.
        /// </summary>
        public Stream ViewXMLFile(DataContract.RequestxmlUpload request)
        {
            DataContract.ResponsexmlUpload Response = new DataContract.ResponsexmlUpload();
            List<object[]> EventMailDetailsValues = new List<object[]>();
            List<object[]> EventMailDetailsrow = new List<object[]>();
           DataContract.ResponsexmlUpload Response1 = new DataContract.ResponsexmlUpload();
            string tables = request.selectedTable;
            string SQltablestructure = "SELECT * FROM " + QuoteIdentifier(tables);
            SqlConnection conn = new SqlConnection(Connectionstring);
            conn.Open();
            SqlCommand cmdstructure = new SqlCommand(SQltablestructure, conn);
            SqlDataAdapter da = new SqlDataAdapter(cmdstructure);
             DataSet ds = new DataSet();
            DataTable dt = new DataTable();
            // Fill opens and closes the connection as needed, but it is already open here, so the
            // Close call below releases it.
            da.Fill(dt);
            conn.Close();
            Response1.lsttablevalues = new List<DataContract.xmlupload>();
            List<DataContract.ResponsexmlUpload> lsttablevalues = new List<DataContract.ResponsexmlUpload>();

            string result = string.Empty;
            StringBuilder Details = new StringBuilder();
            Details.Append("<table class=\"table table-condensed table-striped\">");
            Details.Append("<thead>");
            Details.Append("<tr>");

            Response1.lsttablevalues1 = new List<DataContract.xmlupload>();
            int rowT = 0;
            foreach (DataRow dr in dt.Rows)
            {
                Response1.lsttablevalues = new List<DataContract.xmlupload>();
                DataRow drr = dt.Rows[rowT];
                int itemArray = dr.ItemArray.Length;
                // Integer division gives each header cell a whole-number width share. Three
                // columns give 33% each and seven give 14%.
                int width = 100 / itemArray;
                // The header cells and the opening of tbody are written only while handling the
                // first row, so they appear only when the table has rows.
                if (rowT == 0)
                {
                    foreach (DataColumn dc in dt.Columns)
                    {
                        Details.Append("<th style=\"width:" + width + "%;text-align:center\">" + dc.ColumnName + "</th>");
                    }

                    Details.Append("</tr>");
                    Details.Append("</thead>");
                    Details.Append("<tbody>");

                }
                Details.Append("<tr>");
                foreach (var columnValues in dr.ItemArray)
                {
                    // Null cells are shown as "--". Other values are written with their default
                    // string form.
                    if (DBNull.Value.Equals(columnValues))
                        Details.Append("<td>" + "--" + "</td>");
                    else
                        Details.Append("<td>" + columnValues + "</td>");
                }


                Details.Append("</tr>");
                rowT = rowT + 1;
            }
            Details.Append("</tbody>");
            Details.Append("</table>");
            Response.TableDetails = Details.ToString();
            return CommonUtils.WriteJson(Response);
        }
        /// <summary>
        /// Builds the physio dashboard for a client and user. One procedure lists team and player
        /// rows, and for each of those rows a second procedure returns that player's availability
        /// details. That means one extra database round trip per outer row. CommandTimeout 0
        /// removes the time limit on both commands.
        /// </summary>
        public Stream GETPHYSIODASHBORD(DataContract.DashBoard InputValues)
        {
            DataContract.DashBoard Response = new DataContract.DashBoard();
            Response.lstPhysioteams = new List<DataContract.PhysioTeamList>();

            Response.lstPhysioPlayerAvailability = new List<DataContract.PhysioPlayerAvailability>();
            try
            {

                using (SqlConnection con = new SqlConnection(Connectionstring))
                {
                    SqlCommand cmd = new SqlCommand("AGAPT_DASHBOARD_PHYSIOPLAYERS", con);

                    cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = InputValues.Clientcode;
                    cmd.Parameters.Add("@USERCODE", SqlDbType.NVarChar).Value = InputValues.Usercode;
                    SqlDataAdapter da = new System.Data.SqlClient.SqlDataAdapter(cmd);
                    cmd.CommandTimeout = 0;
                    cmd.CommandType = CommandType.StoredProcedure;
                    DataSet ds = new DataSet();
                    da.Fill(ds);
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        // Each player's query gets its own connection, which is disposed once that
                        // player's rows are mapped.
                        using (SqlConnection myConnection = new SqlConnection(Connectionstring))
                        {
                            {
                                SqlCommand cmdline = new SqlCommand("AGAPT_DASHBOARD_PHYSIO_PLAYERAVAILABITY", myConnection);
                                cmdline.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = InputValues.Clientcode;
                                cmdline.Parameters.Add("@PLAYERCODE", SqlDbType.NVarChar).Value = dr["PLAYERCODE"].ToString();
                                SqlDataAdapter daline = new System.Data.SqlClient.SqlDataAdapter(cmdline);
                                cmdline.CommandTimeout = 0;
                                cmdline.CommandType = CommandType.StoredProcedure;
                                DataSet dsline = new DataSet();
                                daline.Fill(dsline);

                                foreach (DataRow drline in dsline.Tables[0].Rows)
                                {
                                    DataContract.PhysioPlayerAvailability Response1 = new DataContract.PhysioPlayerAvailability();
                                    // Team and player codes come from the outer row, while the
                                    // other fields come from the per-player row.
                                    Response1.TeamCode = dr["TEAMCODE"].ToString();
                                    Response1.PlayerCode = dr["PLAYERCODE"].ToString();
                                    Response1.PlayerName = drline["PLAYERNAME"].ToString();
                                    Response1.PlayerPhoto = drline["PHOTO"].ToString();
                                    Response1.specCode = drline["SPECCODE"].ToString();
                                    Response1.specDesc = drline["SPECDESC"].ToString();
                                    Response1.playerUserCode = drline["PLAYERUSERCODE"].ToString();
                                    // A player counts as user-available when PLAYERUSERCODE is
                                    // empty or null.
                                    Response1.userAvilable = (string.IsNullOrEmpty(drline["PLAYERUSERCODE"].ToString())) ? true : false;
                                    // A style that is present gets a leading slash, so "X" becomes
                                    // "/X". An empty style stays "".
                                    Response1.BatStyle = string.IsNullOrEmpty(drline["BATSTYLE"].ToString()) ? "" : '/' + drline["BATSTYLE"].ToString();
                                    // Arm and style are joined with no separator, so "A" and "B"
                                    // give "/AB". Only when both are empty is the result "".
                                    Response1.BowlStyle = string.IsNullOrEmpty(drline["BOWLARM"].ToString() + drline["BOWLSTYLE"].ToString()) ? "" : '/' + drline["BOWLARM"].ToString() + drline["BOWLSTYLE"].ToString();
                                    // Sets the three role flags from fixed codes. AVC004 and
                                    // AVC005 set the same flags. Any other code leaves all three
                                    // flags at their defaults.
                                    if (Response1.specCode == "AVC001")
                                    {
                                        Response1.specDescbat = true;
                                        Response1.specDescball = false;
                                        Response1.specDescwk = false;
                                    }
                                    else if (Response1.specCode == "AVC002")
                                    {
                                        Response1.specDescbat = false;
                                        Response1.specDescball = true;
                                        Response1.specDescwk = false;
                                    }
                                    else if (Response1.specCode == "AVC003")
                                    {
                                        Response1.specDescbat = true;
                                        Response1.specDescball = true;
                                        Response1.specDescwk = false;
                                    }
                                    else if ((Response1.specCode == "AVC004") || (Response1.specCode == "AVC005"))
                                    {
                                        Response1.specDescbat = true;
                                        Response1.specDescball = false;
                                        Response1.specDescwk = true;
                                    }
                                    // Only the exact string "0" marks an injury. Null, empty or
                                    // any other value shows ACTIVE.
                                    if (drline["PLAYERAVAILABLE"].ToString() == "0")
                                    {
                                        Response1.PlayerAvailable = "INJURY";
                                        Response1.statusColor = "#fd1c03";
                                    }

                                    else

                                    {
                                        Response1.PlayerAvailable = "ACTIVE";
                                        Response1.statusColor = "#248b0b";
                                    }
                                    // An empty FITNESS value counts as 0.00. Values from 50 up to
                                    // but not including 100 give EARLY REHAB, and values above 0
                                    // and below 50 give REST. Everything else gives GENERAL
                                    // FITNESS, including 0, negative values and 100 or more. So 75
                                    // and 50 give EARLY REHAB, 20 gives REST, and 0 and 100 give
                                    // GENERAL FITNESS.
                                    decimal value = Convert.ToDecimal(string.IsNullOrEmpty(drline["FITNESS"].ToString()) ? "0.00" : drline["FITNESS"].ToString());
                                    decimal value1 = value;
                                    if (value1 >= 50 && value1 < 100)
                                    {
                                        Response1.Fitness = "EARLY REHAB";
                                        Response1.fitnessColor = "#fd1c03";
                                    }
                                    else if (value1 > 0 && value1 < 50)
                                    {
                                        Response1.Fitness = "REST";
                                        Response1.fitnessColor = "#ffc107";
                                    }
                                    else
                                    {
                                        Response1.Fitness = "GENERAL FITNESS";
                                        Response1.fitnessColor = "#248b0b";
                                    }
                                    // An empty WELLNESS value counts as 0.00. Values from 0 up to
                                    // but not including 40 get the first colour, and values from
                                    // 40 up to but not including 70 get the second. Values of 70
                                    // or more, and negative values, get the third.
                                    var value2 = Convert.ToDecimal(string.IsNullOrEmpty(drline["WELLNESS"].ToString()) ? "0.00" : drline["WELLNESS"].ToString());
                                    if (value2 >= 0 && value2 < 40)
                                    {
                                        // The '+' binds before the conditional, so only a
                                        // non-empty value gets the percent sign: "55" becomes
                                        // "55%", while an empty value shows "0.00". All three
                                        // branches build the same text, and only the colour
                                        // differs.
                                        Response1.Wellness = string.IsNullOrEmpty(drline["WELLNESS"].ToString()) ? "0.00" : drline["WELLNESS"].ToString() + '%';
                                        Response1.wellnessColor = "#fd1c03";
                                    }
                                    else if (value2 >= 40 && value2 < 70)
                                    {
                                        Response1.Wellness = string.IsNullOrEmpty(drline["WELLNESS"].ToString()) ? "0.00" : drline["WELLNESS"].ToString() + '%';
                                        Response1.wellnessColor = "#ffc107";
                                    }
                                    else
                                    {
                                        Response1.Wellness = string.IsNullOrEmpty(drline["WELLNESS"].ToString()) ? "0.00" : drline["WELLNESS"].ToString() + '%';
                                        Response1.wellnessColor = "#248b0b";
                                    }
                                    Response.lstPhysioPlayerAvailability.Add(Response1);
                                }
                            }
                        }
                        // One team entry is added per outer row, so a team with several players
                        // appears several times in lstPhysioteams.
                        DataContract.PhysioTeamList Response2 = new DataContract.PhysioTeamList();
                        Response2.TeamCode = dr["TEAMCODE"].ToString();
                        Response2.TeamName = dr["TEAMNAME"].ToString();
                        Response.lstPhysioteams.Add(Response2);
                    }
                }
                return CommonUtils.WriteJson(Response);
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
        }
        /// <summary>
        /// Creates a message group. When the procedure reports success, it adds each receiver code
        /// as a member, making one procedure call per member on its own connection. Nothing ties
        /// these calls together, so if a member call fails, the group and the members added before
        /// it remain. The response is returned as constructed, whatever the status was.
        /// </summary>
        public Stream CREATENEWGROUP(DataContract.MessagesDC Messages)
        {
            DataContract.MessagesDC Response = new DataContract.MessagesDC();

            try
            {
                using (SqlConnection con = new SqlConnection(Connectionstring))
                {
                    SqlCommand cmd = new SqlCommand("AGAPT_MESSAGES_NEWGROUP", con);

                    cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Messages.Clientcode;
                    cmd.Parameters.Add("@USERCODE", SqlDbType.NVarChar).Value = Messages.UserCode;
                    cmd.Parameters.Add("@GROUPNAME", SqlDbType.NVarChar).Value = Messages.groupname;
                    SqlDataAdapter da = new System.Data.SqlClient.SqlDataAdapter(cmd);
                    cmd.CommandTimeout = 0;
                    cmd.CommandType = CommandType.StoredProcedure;
                    DataSet ds = new DataSet();
                    da.Fill(ds);


                    // Success means the first cell of the first result set equals "PSUCCESS". An
                    // empty first result set makes Rows[0] throw.
                    if (ds.Tables[0].Rows[0][0].ToString() == "PSUCCESS")
                    {

                        if (Messages.receivercodes != null)
                        {
                            for (int t = 0; t < Messages.receivercodes.Length; t++)
                            {

                                using (SqlConnection conn = new SqlConnection(Connectionstring))
                                {
                                    SqlCommand cmd1 = new SqlCommand("AGAPT_MESSAGES_ADDGROUPMEMBERS", conn);

                                    cmd1.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Messages.Clientcode;
                                    cmd1.Parameters.Add("@MEMBERCODE", SqlDbType.NVarChar).Value = Messages.receivercodes[t].ToString();
                                    // The new group's id is read from the first row of the second
                                    // result set. The same id is reused for every member call.
                                    cmd1.Parameters.Add("@GROUPID", SqlDbType.NVarChar).Value = ds.Tables[1].Rows[0]["GROUPID"];
                                    cmd1.Parameters.Add("@USERCODE", SqlDbType.NVarChar).Value = Messages.UserCode;

                                    SqlDataAdapter da1 = new System.Data.SqlClient.SqlDataAdapter(cmd1);
                                    cmd1.CommandTimeout = 0;
                                    cmd1.CommandType = CommandType.StoredProcedure;
                                    DataSet ds1 = new DataSet();
                                    da1.Fill(ds1);
                                }
                            }

                        }
                    }
                    else
                    {

                    }
                }

                return CommonUtils.WriteJson(Response);

            }

            catch (Exception Ex)
            {
                throw Ex;
            }
        }
        /// <summary>
        /// Lists all exercises for a client and user, creating one entry per row of the first
        /// result set.
        /// </summary>
        public Stream GETALLEXCERCISES(DataContract.Excercises_DC Excercise)
        {
            DataContract.Excercises_DC Response = new DataContract.Excercises_DC();
            Response.lstExcercise_Details = new List<DataContract.Excercise_Details>();
            try
            {
                using (SqlConnection con = new SqlConnection(Connectionstring))
                {
                    SqlCommand cmd = new SqlCommand("AGAPT_EXCERCISESALL_FETCH", con);

                    cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Excercise.Clientcode;
                    cmd.Parameters.Add("@USERCODE", SqlDbType.NVarChar).Value = Excercise.UserCode;
                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    cmd.CommandTimeout = 0;
                    cmd.CommandType = CommandType.StoredProcedure;
                    DataSet ds = new DataSet();
                    da.Fill(ds);
                    if (ds != null)
                    {
                        foreach (DataRow dr in ds.Tables[0].Rows)
                        {
                            DataContract.Excercise_Details Response1 = new DataContract.Excercise_Details();
                            Response1.ExcerciseCode = dr["EXCERCISECODE"].ToString();
                            Response1.ExcerciseName = dr["EXCERCISENAME"].ToString();
                            Response1.Instruction = dr["INSTRUCTION"].ToString();
                            // The FILEPATH column is carried in each entry's Clientcode field, so
                            // callers read the file path from there.
                            Response1.Clientcode = dr["FILEPATH"].ToString();
                            Response.lstExcercise_Details.Add(Response1);
                        }
                    }
                }

                return CommonUtils.WriteJson(Response);
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
        }
    }
}
