// Stands in for the web server (IIS hosting the domain services) behind the RIA contexts: Start
// seeds in-memory state from one data file and registers the domain services by service name
// with DomainServiceHost, as a deployment starts its web server.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.ServiceModel.DomainServices.Client;
using System.Xml.Linq;

namespace Online.SolleVia.Data.Web.Server
{
    public static class ServerHost
    {
        public static ServerData Data { get; private set; }
        public static RemoteDataService RemoteData { get; private set; }

        /// <summary>Seeds state from dataFile (default ServerData.xml beside this assembly) and registers the services.</summary>
        public static void Start(string dataFile = null)
        {
            Data = ServerData.Load(dataFile ?? Path.Combine(Path.GetDirectoryName(new Uri(typeof(ServerHost).Assembly.CodeBase).LocalPath), "ServerData.xml"));
            RemoteData = new RemoteDataService(Data);
            var auth = new AuthenticationService(Data);
            DomainServiceHost.Register("Online-SolleVia-Data-Web-RemoteData.svc", RemoteData);
            DomainServiceHost.Register("Online-SolleVia-Data-Web-AuthenticationService.svc", auth);
            DomainServiceHost.Register("Online-SolleVia-Data-Web-UserRegistrationService.svc", new UserRegistrationService(Data));
            DomainServiceHost.Register("Online-SolleVia-Data-Web-UserMembership.svc", new UserMembershipService(Data));
            DomainServiceHost.Register("Online-SolleVia-Data-Web-Security-MembershipService.svc", new MembershipService(Data));
        }

        /// <summary>A test's own call: PayPal reports the order paid in full, which closes it with its payment.</summary>
        public static void MarkPayPalPaid(int outletCode, int orderNumber, DateTime tradingDate)
        {
            RemoteData.MarkPaid(outletCode, orderNumber, tradingDate);
        }

        /// <summary>Orders sent to the store's till, in the order sent.</summary>
        public static IList<SentOrder> SentToTill { get { return Data.SentToTill; } }

        /// <summary>Mails the server would have sent (details, password resets).</summary>
        public static IList<SentMail> Mails { get { return Data.Mails; } }
    }

    public class SentOrder
    {
        public int OutletCode { get; set; }
        public int OrderNumber { get; set; }
        public DateTime TradingDate { get; set; }
        public List<string> Lines { get; set; }
        public decimal Total { get; set; }
    }

    public class SentMail
    {
        public string To { get; set; }
        public string Subject { get; set; }
        public string Body { get; set; }
    }

    /// <summary>A sales item's price and tax, by PLU; Outlet 0 prices it at every store unless a store has its own row.</summary>
    public class Item
    {
        public int Plu { get; set; }
        public int Outlet { get; set; }
        public string Description { get; set; }
        public decimal Price { get; set; }
        public decimal TaxRate { get; set; }
        public bool Package { get; set; }
        public string ImageName { get; set; }
    }

    /// <summary>An address the geocoder knows.</summary>
    public class Address
    {
        public string Text { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
    }

    /// <summary>A membership account: the profile fields of User and RegistrationData plus the secrets.</summary>
    public class Account
    {
        public string UserName { get; set; }
        public string Password { get; set; }
        public string Email { get; set; }
        public string Question { get; set; }
        public string Answer { get; set; }
        public Guid OnlineID { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Company { get; set; }
        public string Address { get; set; }
        public string Address2 { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string Zipcode { get; set; }
        public string PhoneNumber { get; set; }
        public string MobileNumber { get; set; }
        public bool AllowPromotions { get; set; }
        public int DefaultOutletStore { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public decimal PayAtSiteMaxAmount { get; set; }
        public int ReliabilityPercentage { get; set; }
        public bool IsApproved { get; set; } = true;
        public bool IsLockedOut { get; set; }
        public DateTime CreationDate { get; set; } = DateTime.Now;
        public DateTime LastLoginDate { get; set; }
        public string Comment { get; set; }
    }

    /// <summary>The server's tables: rows of 004's entity classes and of the types above.</summary>
    public class ServerData
    {
        private readonly Dictionary<Type, IList> tables = new Dictionary<Type, IList>();
        public List<SentOrder> SentToTill { get; } = new List<SentOrder>();
        public List<SentMail> Mails { get; } = new List<SentMail>();
        public string CurrentUserName { get; set; }

        public List<T> Rows<T>()
        {
            IList list;
            if (!tables.TryGetValue(typeof(T), out list))
                tables[typeof(T)] = list = new List<T>();
            return (List<T>)list;
        }

        /// <summary>
        /// Each element of the file is one row: the element names the type (an entity class of
        /// 004 or one above), its attributes name properties. A row with nlOutletCode 0 stands for
        /// every store and is copied once per Outlet.
        /// </summary>
        public static ServerData Load(string fileName)
        {
            var data = new ServerData();
            foreach (var element in XDocument.Load(fileName).Root.Elements())
            {
                Type type = typeof(ServerData).Assembly.GetType(typeof(ServerData).Namespace + "." + element.Name.LocalName)
                    ?? typeof(OpenOrder).Assembly.GetType("Online.SolleVia.Data.Web." + element.Name.LocalName, true);
                object row = Activator.CreateInstance(type);
                foreach (var attribute in element.Attributes())
                    Set(row, type.GetProperty(attribute.Name.LocalName), Parse(attribute.Value, type.GetProperty(attribute.Name.LocalName).PropertyType));
                data.Table(type).Add(row);
            }
            var outlets = data.Rows<Outlet>().Select(o => o.nlOutletCode).ToList();
            foreach (var table in data.tables.Values)
            {
                var outletCode = table.GetType().GetGenericArguments()[0].GetProperty("nlOutletCode");
                if (outletCode == null)
                    continue;
                foreach (var row in table.Cast<object>().Where(r => (int)outletCode.GetValue(r, null) == 0).ToList())
                {
                    table.Remove(row);
                    foreach (var outlet in outlets)
                        table.Add(Copy(row, Activator.CreateInstance(row.GetType()), outlet));
                }
            }
            return data;
        }

        private IList Table(Type type)
        {
            IList list;
            if (!tables.TryGetValue(type, out list))
                tables[type] = list = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(type));
            return list;
        }

        private static object Parse(string text, Type type)
        {
            type = Nullable.GetUnderlyingType(type) ?? type;
            if (type == typeof(Guid))
                return Guid.Parse(text);
            if (type.IsEnum)
                return Enum.Parse(type, text);
            return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
        }

        /// <summary>Copies every writable value property of the same name from source to target (entity references are left out).</summary>
        public static T Copy<T>(object source, T target, int? outletCode = null)
        {
            foreach (var from in source.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p => p.CanRead && p.GetIndexParameters().Length == 0))
            {
                var to = target.GetType().GetProperty(from.Name);
                if (to == null || to.GetSetMethod() == null || typeof(Entity).IsAssignableFrom(to.PropertyType))
                    continue;
                object value = from.Name == "nlOutletCode" && outletCode.HasValue ? outletCode.Value : from.GetValue(source, null);
                if (value == null ? !to.PropertyType.IsValueType || Nullable.GetUnderlyingType(to.PropertyType) != null
                                  : to.PropertyType.IsAssignableFrom(value.GetType()) || Nullable.GetUnderlyingType(to.PropertyType) == value.GetType())
                    Set(target, to, value);
            }
            return target;
        }

        /// <summary>
        /// Sets through the property; a value its validation refuses on a server row (a read-only
        /// member the server itself fills in) goes to the backing field.
        /// </summary>
        private static void Set(object row, PropertyInfo property, object value)
        {
            try
            {
                property.SetValue(row, value, null);
            }
            catch (TargetInvocationException)
            {
                var field = row.GetType().GetField("_" + property.Name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.IgnoreCase);
                if (field == null)
                    throw;
                field.SetValue(row, value);
            }
        }
    }
}
