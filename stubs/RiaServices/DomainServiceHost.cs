// Part of the RIA Services client replacement (stubs/). Stands in for the HTTP hop to the web
// server: the web server replacement registers one object per service name, and
// WebDomainClient<TContract> finds it by the .svc name at the end of its URI.
using System.Collections.Generic;

namespace System.ServiceModel.DomainServices.Client
{
    /// <summary>
    /// In-process registry of domain services, keyed by service name such as
    /// "Online-SolleVia-Data-Web-RemoteData.svc". A registered service is a plain object whose
    /// public methods are the domain operations: a query or invoke operation is the method of
    /// that name (a query's "Query" suffix dropped) with parameters matched by name; a submit calls
    /// Insert{Type}, Update{Type} or Delete{Type}(entity) for each changed entity, and a custom
    /// entity method calls {Method}(entity, parameters...). Entities cross as copies both ways.
    /// </summary>
    public static class DomainServiceHost
    {
        private static readonly Dictionary<string, object> services = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        public static void Register(string serviceName, object service)
        {
            lock (services)
            {
                services[serviceName] = service;
            }
        }

        public static object Find(Uri serviceUri)
        {
            string path = serviceUri.IsAbsoluteUri ? serviceUri.AbsolutePath : serviceUri.OriginalString;
            string name = path.Substring(path.LastIndexOf('/') + 1);
            lock (services)
            {
                object service;
                if (!services.TryGetValue(name, out service))
                    throw new DomainOperationException("The remote server returned an error: NotFound. (" + name + ")");
                return service;
            }
        }
    }
}
