/*
 * Adjusts WCF's web HTTP behaviour in two places for the endpoint it is added to. For an operation
 * whose request has more than one body part, requests go through WrappedJsonFormatter, which walks
 * the members of the JSON body and fills each parameter by name. Replies still go through the base
 * formatter. Because AddServerErrorHandlers does not call the base method, the behaviour's own
 * error handlers are replaced by one that marks every exception handled and answers one generic
 * fault.
 */
using System;
using System.Runtime.Serialization.Json;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Web;
using System.Xml;

namespace ALRILIX
{
    /// <summary>
    /// Mono's WCF reads only the first member of a wrapped JSON request; IIS read them all. For an
    /// operation of several parameters this reads each member of {"NAME": value, ...} into its parameter.
    /// Mono also ends the process when it writes the fault of a request it cannot read; IIS answered
    /// an error. Each error is answered with status 500 instead.
    /// </summary>
    public class WrappedJsonBehavior : WebHttpBehavior
    {
        protected override void AddServerErrorHandlers(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher)
        {
            endpointDispatcher.ChannelDispatcher.ErrorHandlers.Add(new InternalErrorHandler());
        }

        class InternalErrorHandler : IErrorHandler
        {
            public bool HandleError(Exception error)
            {
                return true;
            }

            public void ProvideFault(Exception error, MessageVersion version, ref Message fault)
            {
                FaultCode code = new FaultCode("InternalServiceFault", "http://schemas.microsoft.com/ws/2005/05/addressing/none");
                // Every fault carries this same fixed code and text, so exception details do not
                // reach the client.
                fault = Message.CreateMessage(version, MessageFault.CreateFault(code, "The server was unable to process the request due to an internal error."), null);
            }
        }

        protected override IDispatchMessageFormatter GetRequestDispatchFormatter(OperationDescription operationDescription, ServiceEndpoint endpoint)
        {
            IDispatchMessageFormatter formatter = base.GetRequestDispatchFormatter(operationDescription, endpoint);
            MessageDescription request = operationDescription.Messages[0];
            // An operation with zero or one body part keeps the base formatter unchanged.
            return request.Body.Parts.Count > 1 ? new WrappedJsonFormatter(request, formatter) : formatter;
        }

        class WrappedJsonFormatter : IDispatchMessageFormatter
        {
            readonly MessageDescription request;
            readonly IDispatchMessageFormatter formatter;

            public WrappedJsonFormatter(MessageDescription request, IDispatchMessageFormatter formatter)
            {
                this.request = request;
                this.formatter = formatter;
            }

            public void DeserializeRequest(Message message, object[] parameters)
            {
                OperationContext.Current.Extensions.Add(new WebOperationContext(OperationContext.Current));
                XmlDictionaryReader reader = message.GetReaderAtBodyContents();
                // The JSON reader presents the body as XML: the top object is an element named
                // root, and each member is a child element named after it. A body that is not such
                // an object throws here.
                reader.ReadStartElement("root");
                while (reader.IsStartElement())
                {
                    // Members are matched to parts by exact, case-sensitive name. A member with no
                    // part is skipped, and a member that appears twice overwrites the earlier
                    // value.
                    MessagePartDescription part = FindPart(reader.LocalName);
                    if (part == null)
                    {
                        reader.Skip();
                        continue;
                    }
                    // Reads the member's whole element and leaves the reader on the next sibling.
                    // The false skips the element-name check, since FindPart has already matched
                    // the name.
                    parameters[part.Index] = new DataContractJsonSerializer(part.Type, part.Name).ReadObject(reader, false);
                }
            }

            MessagePartDescription FindPart(string name)
            {
                foreach (MessagePartDescription part in request.Body.Parts)
                {
                    if (part.Name == name)
                    {
                        return part;
                    }
                }
                return null;
            }

            public Message SerializeReply(MessageVersion messageVersion, object[] parameters, object result)
            {
                return formatter.SerializeReply(messageVersion, parameters, result);
            }
        }
    }
}
