/*
 * Fetches a domain context client's WCF channel factory by reflection and applies one timespan to
 * all four binding timeouts.
 */
using System;
using System.Reflection;
using System.ServiceModel;
using System.ServiceModel.DomainServices.Client;

namespace Online.SolleVia.Data.Web
{
    public static class Timeout
    {
        public static void ChangeWcfSendTimeout(DomainContext context, TimeSpan sendTimeout)
        {
            // The lookup uses the client's runtime type, so a client without a public
            // ChannelFactory property throws InvalidOperationException.
            PropertyInfo property = context.DomainClient.GetType().GetProperty(@"ChannelFactory");
            if (property == null)
                throw new InvalidOperationException(@"There is no 'ChannelFactory' property on the DomainClient.");

            ChannelFactory channelFactory = (ChannelFactory)property.GetValue(context.DomainClient, null);

            // The one value sets send, receive, open and close timeouts alike.
            channelFactory.Endpoint.Binding.SendTimeout = sendTimeout;
            channelFactory.Endpoint.Binding.ReceiveTimeout = sendTimeout;
            channelFactory.Endpoint.Binding.OpenTimeout = sendTimeout;
            channelFactory.Endpoint.Binding.CloseTimeout = sendTimeout;
        }
    }
}
