/*
 * Creates, deletes, validates and reads event templates and events by calling stored procedures on
 * a new SqlConnection per method, mapping the returned DataSet tables into response entities and
 * returning the stream produced by CommonUtils.WriteJson. The insert and delete methods run inside
 * a TransactionScope and call Complete only while every procedure reports "PSUCCESS" in the
 * ERRORSTATUS column of its first table, so a failure rolls back the header row together with any
 * participant rows. The read methods use no transaction. InsertEventDetails also gathers
 * participant mail addresses from the database and sends an HTML invitation over SMTP using values
 * from appSettings.
 */
using ALRILIX.DataContract;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Net.Mime;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Transactions;
using System.Xml.Serialization;

namespace ALRILIX
{
  public partial class AlriLix : IAlriLix
  {
    /// <summary>
    /// Inserts a template header, returns the list from the header call's second table, then
    /// inserts one participant row per request entry under the new template code; result stays true
    /// only if the header and every participant call succeed.
    /// </summary>
    public Stream InsertEventTemplateDetails(RequestEventTemplateEntity request)
    {
      ResponseEventTemplateEntity Response = new ResponseEventTemplateEntity();
      SqlCommand sqlcmd;
      SqlDataAdapter adp;
      DataSet ds, ds2;

      try
      {
        // The scope is opened before the connection so that the connection enlists in the ambient
        // transaction when opened; every command run on it commits together only if Complete is
        // reached before the scope is disposed.
        using (TransactionScope trans = new TransactionScope())
        {
          using (SqlConnection sqlConn = new SqlConnection(Connectionstring))
          {
            sqlConn.Open();
            sqlcmd = new SqlCommand("[SELNORIX_EVENT_INSERTEVENTTEMPLATEDETAILS]", sqlConn);
            sqlcmd.CommandType = CommandType.StoredProcedure;
            sqlcmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = request.ClientCode;
            sqlcmd.Parameters.Add("@EVENTNAME", SqlDbType.NVarChar).Value = request.EventName;
            sqlcmd.Parameters.Add("@EVENTTYPE", SqlDbType.NVarChar).Value = request.EventTypeCode;
            sqlcmd.Parameters.Add("@EVENTSTATUS", SqlDbType.NVarChar).Value = request.EventStatusCode;
            sqlcmd.Parameters.Add("@COMMENTS", SqlDbType.NVarChar).Value = request.Comments;
            sqlcmd.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = request.CreatedBy;

            adp = new SqlDataAdapter(sqlcmd);
            ds = new DataSet();
            adp.Fill(ds);
            // Row 0 of the first table carries the procedure's status; any value other than
            // "PSUCCESS" skips the mapping and the participant loop, leaves result unset and so
            // the scope rolls back. An empty first table makes Rows[0] throw, which lands in the
            // catch below.
            if (ds.Tables[0].Rows[0]["ERRORSTATUS"].ToString() == "PSUCCESS")
            {
              Response.ListEventTemplateDetails = ds.Tables[1].AsEnumerable().Select(_DataRow => new EventTemplateDetails()
              {
                TemplateCode = _DataRow["TEMPLATECODE"].ToString(),
                EventName = _DataRow["EVENTNAME"].ToString(),
                EventTypeCode = _DataRow["EVENTTYPE"].ToString(),
                EventStatusCode = _DataRow["EVENTSTATUS"].ToString(),
                Comments = _DataRow["COMMENTS"].ToString(),
                EventTypeColor = _DataRow["EVENTTYPECOLOR"].ToString(),

              }).ToList();
              // Set to true before the loop so that a request with zero participants still
              // commits; the loop can only turn it back to false.
              Response.result = true;
              // A null participant list makes foreach throw a NullReferenceException, so the catch
              // sets result false and the header insert rolls back with the scope.
              foreach (EventTemplateParticipants participants in request.lstEventTemplateParticipants)
              {
                sqlcmd = new SqlCommand("[SELNORIX_EVENT_INSERTEVENTTEMPLATEPARTICIPANTSDTLS]", sqlConn);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                sqlcmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = request.ClientCode;
                // The new template's code comes from the header call's first table and is reused
                // for every participant row.
                sqlcmd.Parameters.Add("@TEMPLATECODE", SqlDbType.NVarChar).Value = ds.Tables[0].Rows[0]["TEMPLATECODE"].ToString();
                sqlcmd.Parameters.Add("@PARTICIPANTTYPECODE", SqlDbType.NVarChar).Value = participants.ParticipantTypecode;
                sqlcmd.Parameters.Add("@PARTICIPANTCODE", SqlDbType.NVarChar).Value = participants.Participantcode;
                sqlcmd.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = request.CreatedBy;

                adp = new SqlDataAdapter(sqlcmd);
                ds2 = new DataSet();
                adp.Fill(ds2);
                // Stops at the first failing participant: with three participants where the second
                // fails, result becomes false, the third is never sent, Complete is skipped and
                // the header and first participant roll back.
                if (ds2.Tables[0].Rows[0]["ERRORSTATUS"].ToString() != "PSUCCESS")
                {
                  Response.result = false;
                  break;
                }
              }
            }
            // Complete only marks the scope; the actual commit happens when the using block
            // disposes it.
            if (Response.result)
              trans.Complete();
          }
        }
      }
      catch (Exception ex)
      {
        // Also reached when the scope's disposal fails to commit, so a true result set earlier is
        // overwritten with false before serialisation.
        Response.result = false;
      }
      return CommonUtils.WriteJson(Response);
    }

    /// <summary>
    /// Deletes one template by code in a single procedure call and, on success, returns the
    /// template list that the procedure sends in its second table.
    /// </summary>
    public Stream DeleteEventTemplateDetails(PlannerInput Input)
    {
      ResponseEventTemplateEntity Response = new ResponseEventTemplateEntity();
      SqlCommand sqlcmd;
      SqlDataAdapter adp;
      DataSet ds;

      try
      {
        using (TransactionScope trans = new TransactionScope())
        {
          using (SqlConnection sqlConn = new SqlConnection(Connectionstring))
          {
            sqlConn.Open();
            sqlcmd = new SqlCommand("[SELNORIX_EVENT_DELETEEVENTTEMPLATEDETAILS]", sqlConn);
            sqlcmd.CommandType = CommandType.StoredProcedure;
            sqlcmd.Parameters.Add("@TEMPLATECODE", SqlDbType.NVarChar).Value = Input.TemplateCode;
            sqlcmd.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = Input.CreatedBy;

            adp = new SqlDataAdapter(sqlcmd);
            ds = new DataSet();
            adp.Fill(ds);
            // Any status other than "PSUCCESS" leaves result unset, so Complete is skipped and the
            // delete rolls back.
            if (ds.Tables[0].Rows[0]["ERRORSTATUS"].ToString() == "PSUCCESS")
            {
              Response.ListEventTemplateDetails = ds.Tables[1].AsEnumerable().Select(_DataRow => new EventTemplateDetails()
              {
                TemplateCode = _DataRow["TEMPLATECODE"].ToString(),
                EventName = _DataRow["EVENTNAME"].ToString(),
                EventTypeCode = _DataRow["EVENTTYPE"].ToString(),
                EventStatusCode = _DataRow["EVENTSTATUS"].ToString(),
                Comments = _DataRow["COMMENTS"].ToString(),
                EventTypeColor = _DataRow["EVENTTYPECOLOR"].ToString(),

              }).ToList();
              Response.result = true;
            }
            // Commit is tied to result, which is true only after the status check and mapping
            // above have succeeded.
            if (Response.result)
              trans.Complete();
          }
        }
      }
      catch (Exception ex)
      {
        Response.result = false;
      }
      return CommonUtils.WriteJson(Response);
    }

    /// <summary>
    /// Runs the conflict check for one participant over a date and time window and returns the
    /// conflicting events from the first table; no transaction is used because nothing is written.
    /// </summary>
    public Stream ValidateEventParticipants(RequestEventTemplateEntity request)
    {
      DataSet ds = new DataSet();
      ResponseValidateEventParticipants Response = new ResponseValidateEventParticipants();
      SqlCommand sqlcmd;
      SqlDataAdapter adp;
      try
      {
        using (SqlConnection sqlConn = new SqlConnection(Connectionstring))
        {
          sqlcmd = new SqlCommand("[SELNORIX_EVENT_VALIDATEEVENTPARTICIPANTS]", sqlConn);
          sqlcmd.CommandType = CommandType.StoredProcedure;
          // Dates must be day, month, four-digit year separated by slashes; a month-first string
          // is read day-first and may parse to the wrong day or fail, and any failure throws
          // before the query runs, so the empty catch returns a response without result set to
          // true.
          sqlcmd.Parameters.Add("@STARTDATE", SqlDbType.Date).Value = DateTime.ParseExact(request.StartDate, "dd/MM/yyyy", CultureInfo.InvariantCulture);
          sqlcmd.Parameters.Add("@ENDDATE", SqlDbType.Date).Value = DateTime.ParseExact(request.EndDate, "dd/MM/yyyy", CultureInfo.InvariantCulture);
          // Start and end times are passed as text and are not parsed here.
          sqlcmd.Parameters.Add("@STARTTIME", SqlDbType.NVarChar).Value = request.StartTime;
          sqlcmd.Parameters.Add("@ENDTIME", SqlDbType.NVarChar).Value = request.EndTime;
          sqlcmd.Parameters.Add("@PARTICIPANTCODE", SqlDbType.NVarChar).Value = request.ParticipantCode;

          sqlConn.Open();
          adp = new SqlDataAdapter(sqlcmd);
          adp.Fill(ds);
          if (ds != null)
          {
            // Each row is a conflicting event; no rows yields an empty list with result true. If
            // the procedure returns no table at all, Tables[0] throws and the empty catch returns
            // the response without result set to true.
            Response.lstEventParticipantsDetailsByConflicts = ds.Tables[0].AsEnumerable().Select(_DataRow => new EventTemplateDetails()
            {
              EventCode = _DataRow["EVENTCODE"].ToString(),
              EventName = _DataRow["EVENTNAME"].ToString(),
              StartDate = _DataRow["STARTDATE"].ToString(),
              EndDate = _DataRow["ENDDATE"].ToString(),
              StartTime = _DataRow["STARTTIME"].ToString(),
              EndTime = _DataRow["ENDTIME"].ToString(),
            }).ToList();

            Response.result = true;
          }

        }

      }
      catch
      { }

      return CommonUtils.WriteJson(Response);
    }

    /// <summary>
    /// Inserts an event, then its participants under the returned event code, commits when all
    /// succeed, and after that sends one invitation mail to the collected participant addresses
    /// plus an admin address.
    /// </summary>
    public Stream InsertEventDetails(RequestEventTemplateEntity request)
    {

      ResponseEventTemplateEntity Response = new ResponseEventTemplateEntity();
      string toemail = "";
      string CreatedBy = "";
      string adminemail = "";
      string color = "";
      SqlCommand sqlcmd;
      SqlDataAdapter adp;
      DataSet ds;
      List<string> LstParticipants;
      try
      {
        // The connection is opened inside the scope, so the event insert and every participant
        // insert share one transaction.
        using (TransactionScope trans = new TransactionScope())
        using (SqlConnection sqlConn = new SqlConnection(Connectionstring))
        {
          sqlConn.Open();
          sqlcmd = new SqlCommand("[SELNORIX_EVENT_INSERTEVENT]", sqlConn);
          sqlcmd.CommandType = CommandType.StoredProcedure;
          sqlcmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = request.ClientCode;
          sqlcmd.Parameters.Add("@EVENTNAME", SqlDbType.NVarChar).Value = request.EventName;
          // Dates use the same day-first exact format as ValidateEventParticipants; a mismatch
          // throws FormatException and the outer catch returns result false.
          sqlcmd.Parameters.Add("@STARTDATE", SqlDbType.DateTime).Value = DateTime.ParseExact(request.StartDate, "dd/MM/yyyy", CultureInfo.InvariantCulture);
          sqlcmd.Parameters.Add("@ENDDATE", SqlDbType.DateTime).Value = DateTime.ParseExact(request.EndDate, "dd/MM/yyyy", CultureInfo.InvariantCulture);
          sqlcmd.Parameters.Add("@STARTTIME", SqlDbType.NVarChar).Value = request.StartTime;
          sqlcmd.Parameters.Add("@ENDTIME", SqlDbType.NVarChar).Value = request.EndTime;
          sqlcmd.Parameters.Add("@EVENTTYPE", SqlDbType.NVarChar).Value = request.EventTypeCode;
          sqlcmd.Parameters.Add("@EVENTSTATUS", SqlDbType.NVarChar).Value = request.EventStatusCode;
          sqlcmd.Parameters.Add("@COMMENTS", SqlDbType.NVarChar).Value = request.Comments;
          sqlcmd.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = request.CreatedBy;
          sqlcmd.Parameters.Add("@VENUE", SqlDbType.NVarChar).Value = request.Eventvenue;
          adp = new SqlDataAdapter(sqlcmd);
          ds = new DataSet();
          adp.Fill(ds);
          LstParticipants = new List<string>();
          if (ds.Tables[0].Rows[0]["ERRORSTATUS"].ToString() == "PSUCCESS")
          {
            Response.result = true;
            // Zero-based position of the participant being inserted, passed as @COUNT: the first
            // participant sends 0 and the second sends 1. It advances only after a successful
            // insert.
            int i = 0;
            foreach (EventTemplateParticipants participants in request.lstEventTemplateParticipants)
            {
              LstParticipants.Add(participants.Participantcode);
              sqlcmd = new SqlCommand("[SELNORIX_EVENT_INSERTEVENTPARTICIPANTS]", sqlConn);
              sqlcmd.CommandType = CommandType.StoredProcedure;
              sqlcmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = request.ClientCode;
              // The event code comes from the first table of the event insert and ties every
              // participant row to that event.
              sqlcmd.Parameters.Add("@EVENTCODE", SqlDbType.NVarChar).Value = ds.Tables[0].Rows[0]["EVENTCODE"].ToString();
              sqlcmd.Parameters.Add("@PARTICIPANTTYPECODE", SqlDbType.NVarChar).Value = participants.ParticipantTypecode;
              sqlcmd.Parameters.Add("@PARTICIPANTCODE", SqlDbType.NVarChar).Value = participants.Participantcode;
              sqlcmd.Parameters.Add("@TEAMCODE", SqlDbType.NVarChar).Value = participants.TeamCode;
              sqlcmd.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = request.CreatedBy;
              sqlcmd.Parameters.Add("@COUNT", SqlDbType.NVarChar).Value = i;
              sqlcmd.Parameters.Add("@ROLECODE", SqlDbType.NVarChar).Value = request.EventCreatorRole;
              adp = new SqlDataAdapter(sqlcmd);
              DataSet ds2 = new DataSet();
              adp.Fill(ds2);
              // On the first failing participant result turns false and the loop stops, so
              // Complete is not called and the event insert rolls back.
              if (ds2.Tables[0].Rows[0]["ERRORSTATUS"].ToString() != "PSUCCESS")
              {
                Response.result = false;
                break;
              }
              // Each call returns the participant's address in its second table; addresses are
              // joined with a trailing comma, so participants a and b plus admin address c give
              // "a,b," and then "a,b,c" once the admin address is appended.
              toemail = toemail + ds2.Tables[1].Rows[0][0].ToString() + ",";
              // The third table's first row holds the creator name and the admin address; both are
              // overwritten on each pass, so the last participant's call supplies them.
              CreatedBy = ds2.Tables[2].Rows[0][0].ToString();
              adminemail = ds2.Tables[2].Rows[0][1].ToString();
              // Colour for the mail header comes from DicEventTypeColor by event type code; if
              // that lookup throws, the outer catch sets result false and, because Complete has
              // not yet run, everything rolls back.
              color = DicEventTypeColor[request.EventTypeCode];

              i = i + 1;
            }
            // Complete is called before the mail is built, but the commit itself happens only when
            // the scope is disposed at the end of the using block, after the send below.
            if (Response.result)
              trans.Complete();

            // Mail errors are swallowed here, so a failed send leaves result and the commit
            // unaffected.
            try
            {

              StringBuilder sb = new StringBuilder();

              sb.Append("");
              // With zero participants both address strings are empty, so the MailMessage
              // constructor throws an ArgumentException and no mail is sent.
              MailMessage msg = new MailMessage(ConfigurationManager.AppSettings["FromEmail"].ToString(), toemail + adminemail);
              msg.Subject = ConfigurationManager.AppSettings["MailSubjectforEvent"].ToString();

              // Invitation mail

              sb.Append("<html><header style= \"background:" + color + " \">" + WebUtility.HtmlEncode(request.EventName.ToUpper()) + "</header><body>");
              // EventName is upper-cased and HTML-encoded; the creator name is inserted as
              // returned.
              sb.Append("<p>" + WebUtility.HtmlEncode(request.EventName.ToUpper()) + " assigned to you by " + CreatedBy + "</p></br>");
              // Dates are re-parsed from the day-first request strings and printed with the
              // server's current culture.
              sb.Append("<p>Start Date : " + DateTime.ParseExact(request.StartDate, "dd/MM/yyyy", CultureInfo.InvariantCulture).ToShortDateString() + "</p></br>");
              sb.Append("<p>End Date : " + DateTime.ParseExact(request.EndDate, "dd/MM/yyyy", CultureInfo.InvariantCulture).ToShortDateString() + "</p></br>");
              // Times are parsed with Convert.ToDateTime under the current culture; an unreadable
              // time throws into the inner catch, so no mail is sent while the event still
              // commits.
              sb.Append("<p>Start Time : " + Convert.ToDateTime(request.StartTime).ToShortTimeString() + "</p></br>");
              sb.Append("<p>End Time : " + Convert.ToDateTime(request.EndTime).ToShortTimeString() + "</p></br>");
              sb.Append("</body></html>");

              msg.Body = sb.ToString();
              msg.IsBodyHtml = true;

              // Host, sender credentials and port all come from appSettings with SSL off. A
              // missing EventMailPort converts to 0, which the Port setter rejects with an
              // exception caught by the inner catch.
              SmtpClient smtp = new SmtpClient
              {
                Host = ConfigurationManager.AppSettings["EventMailHost"].ToString(),
                EnableSsl = false,
                Credentials = new NetworkCredential(ConfigurationManager.AppSettings["FromEmail"].ToString(), ConfigurationManager.AppSettings["FromEmailPassword"].ToString()),
                Port = Convert.ToInt32(ConfigurationManager.AppSettings["EventMailPort"])
              };

              smtp.Send(msg);
            }
            catch (Exception ex) { }

          }
        }
      }
      catch (Exception ex)
      {
        // Covers failures in the event or participant inserts, including a failed commit on
        // disposal.
        Response.result = false;
      }
      return CommonUtils.WriteJson(Response);
    }


    /// <summary>
    /// Reads one template by code, mapping its header rows from the first table and its
    /// participants from the second.
    /// </summary>
    public Stream FetchEventTemplateDetailsBasedOnTemplateCode(PlannerInput Input)
    {
      DataSet ds = new DataSet();
      ResponseEventTemplateEntity Response = new ResponseEventTemplateEntity();
      SqlCommand sqlcmd;
      SqlDataAdapter adp;
      try
      {
        using (SqlConnection sqlConn = new SqlConnection(Connectionstring))
        {
          sqlcmd = new SqlCommand("[SELNORIX_EVENT_FETCHEVENTTEMPLATEDETAILSBASEDONTEMPLATECODE]", sqlConn);
          sqlcmd.CommandType = CommandType.StoredProcedure;
          sqlcmd.Parameters.Add("@EVENTTEMPLATECODE", SqlDbType.NVarChar).Value = Input.TemplateCode;
          sqlConn.Open();
          adp = new SqlDataAdapter(sqlcmd);
          adp.Fill(ds);
          // Only the first table is checked for; if a single table comes back, reading Tables[1]
          // throws and the empty catch returns the template list already assigned, with result not
          // set to true.
          if (ds != null && ds.Tables.Count > 0)
          {
            Response.ListEventTemplateDetails = ds.Tables[0].AsEnumerable().Select(_DataRow => new EventTemplateDetails()
            {
              ClientCode = _DataRow["CLIENTCODE"].ToString(),
              TemplateCode = _DataRow["TEMPLATECODE"].ToString(),
              EventName = _DataRow["EVENTNAME"].ToString(),
              EventTypeCode = _DataRow["EVENTTYPE"].ToString(),
              EventTypename = _DataRow["EVENTTYPEDESC"].ToString(),
              EventStatusCode = _DataRow["EVENTSTATUS"].ToString(),
              EventStatusname = _DataRow["EVENTSTATUSDESC"].ToString(),
              Comments = _DataRow["COMMENTS"].ToString(),
            }).ToList();

            Response.ListEventTemplateParticipantsDetails = ds.Tables[1].AsEnumerable().Select(_DataRow => new EventTemplateParticipants()
            {
              ClientCode = _DataRow["CLIENTCODE"].ToString(),
              TemplateCode = _DataRow["TEMPLATECODE"].ToString(),
              EventParticipantCode = _DataRow["EVENTPARTICIPANTCODE"].ToString(),
              ParticipantTypecode = _DataRow["PARTICIPANTTYPECODE"].ToString(),
              ParticipantTypename = _DataRow["PARTICIPANTTYPECODEDESC"].ToString(),
              Participantcode = _DataRow["PARTICIPANTCODE"].ToString(),
              Participantname = _DataRow["PARTICIPANTNAME"].ToString(),
              RecordStatus = _DataRow["RECORDSTATUS"].ToString(),
            }).ToList();
            Response.result = true;
          }

        }

      }
      catch
      { }

      return CommonUtils.WriteJson(Response);
    }

    /// <summary>
    /// Reads one event and its participants by event code, also sending an interval in
    /// minutes-or-other units as an int and a drop flag, and returns each participant's
    /// availability and status fields as text.
    /// </summary>
    public Stream FetchEventDetailsBasedOnEventCode(PlannerInput Input)
    {
      DataSet ds = new DataSet();
      ResponseEventTemplateEntity Response = new ResponseEventTemplateEntity();
      SqlCommand sqlcmd;
      SqlDataAdapter adp;
      try
      {
        using (SqlConnection sqlConn = new SqlConnection(Connectionstring))
        {
          sqlcmd = new SqlCommand("[SELNORIX_EVENT_FETCHEVENTDETAILSBASEDONEVENTCODE]", sqlConn);
          sqlcmd.CommandType = CommandType.StoredProcedure;
          sqlcmd.Parameters.Add("@EVENTCODE", SqlDbType.NVarChar).Value = Input.EventCode;
          // int.Parse throws on a null or non-numeric IntervalDuration before the query runs, and
          // the empty catch then returns a response without result set to true.
          sqlcmd.Parameters.Add("@INTERVALDURATION", SqlDbType.Int).Value = int.Parse(Input.IntervalDuration);
          // Convert.ToBoolean accepts "True" or "False" in any case for a string value; any other
          // text throws into the empty catch.
          sqlcmd.Parameters.Add("@ISDROP", SqlDbType.Bit).Value = Convert.ToBoolean(Input.IsDrop);
          sqlConn.Open();
          adp = new SqlDataAdapter(sqlcmd);
          adp.Fill(ds);
          if (ds != null && ds.Tables.Count > 0)
          {
            Response.ListEventTemplateDetails = ds.Tables[0].AsEnumerable().Select(_DataRow => new EventTemplateDetails()
            {
              ClientCode = _DataRow["CLIENTCODE"].ToString(),
              EventCode = _DataRow["EVENTCODE"].ToString(),
              EventName = _DataRow["EVENTNAME"].ToString(),
              StartDate = _DataRow["STARTDATE"].ToString(),
              StartTime = _DataRow["STARTTIME"].ToString(),
              EndDate = _DataRow["ENDDATE"].ToString(),
              EndTime = _DataRow["ENDTIME"].ToString(),
              EventTypeCode = _DataRow["EVENTTYPE"].ToString(),
              EventTypename = _DataRow["EVENTTYPEDESC"].ToString(),
              EventStatusCode = _DataRow["EVENTSTATUS"].ToString(),
              EventStatusname = _DataRow["EVENTSTATUSDESC"].ToString(),
              Comments = _DataRow["COMMENTS"].ToString(),
              EventTypeColor = _DataRow["EVENTTYPECOLOR"].ToString(),
              Eventvenue = _DataRow["VENUE"].ToString(),
            }).ToList();

            // Participant rows carry availability, acceptance and attendance columns as strings
            // exactly as the procedure returns them; a missing column makes the indexer throw and
            // leaves result unset.
            Response.ListEventTemplateParticipantsDetails = ds.Tables[1].AsEnumerable().Select(_DataRow => new EventTemplateParticipants()
            {
              ClientCode = _DataRow["CLIENTCODE"].ToString(),
              EventCode = _DataRow["EVENTCODE"].ToString(),
              EventParticipantCode = _DataRow["EVENTPARTICIPANTCODE"].ToString(),
              ParticipantTypecode = _DataRow["PARTICIPANTTYPECODE"].ToString(),
              ParticipantTypename = _DataRow["PARTICIPANTTYPECODEDESC"].ToString(),
              Participantcode = _DataRow["PARTICIPANTCODE"].ToString(),
              Participantname = _DataRow["PARTICIPANTNAME"].ToString(),
              RecordStatus = _DataRow["RECORDSTATUS"].ToString(),
              IsAvailable = _DataRow["ISAVAILABLE"].ToString(),
              IsAvailableEvent = _DataRow["ISAVAILABLEEVENT"].ToString(),
              IsAvailableStartDate = _DataRow["ISAVAILABLESTARTDATE"].ToString(),
              IsAvailableStartTime = _DataRow["ISAVAILABLESTARTTIME"].ToString(),
              AcceptanceStatus = _DataRow["ACCEPTANCESTATUS"].ToString(),
              AttendanceStatus = _DataRow["ATTENDANCESTATUS"].ToString(),
            }).ToList();
            // Set only after both tables mapped, so true means the event and participant lists are
            // both filled.
            Response.result = true;
          }

        }

      }
      catch
      { }

      return CommonUtils.WriteJson(Response);
    }

  }
}
