/*
 * Loads application settings at run time. LoadConfig derives the address of App.xml from the web
 * client's base address and starts an asynchronous download. The completion handler parses the
 * XML, copies each appSettings add entry into the shared static AppSettings dictionary, and raises
 * ConfigurationLoadCompleted with true, or with false if the download or the parsing fails.
 * Subscribers should attach to the event before calling LoadConfig and read AppSettings only after
 * a true result.
 */
using System;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Xml.Linq;
using System.Linq;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace Online.SolleVia.Data.Web
{
    public class AppSettingValues
    {
        public AppSettingValues()
        {
            
        }

        public AppSettingValues(string key, string value)
        {
            Key = key;
            Value = value;
        }
        
        public string Key { get; set; }
        public string Value { get; set; }
    }

    public class ConfigurationSettings
        {
       
        /// <summary>
        /// Shared by all callers and filled only by the completion handler. It is never cleared, so
        /// a second load adds to the entries from the first.
        /// </summary>
        public static Dictionary<string,string> AppSettings = new Dictionary<string, string>();

        public delegate void OnConfigurationLoadCompleted(bool result);
        public static event OnConfigurationLoadCompleted ConfigurationLoadCompleted;
        
        public static void LoadConfig()
        {
            var client = new WebClient();
                var xapUrl = client.BaseAddress;
            
                // The file name is found in any casing; the rest of the address keeps its case. If
                // the name is absent, the address is used unchanged.
                xapUrl = Regex.Replace(xapUrl, "onlineordering\\.xap", "App.xml", RegexOptions.IgnoreCase);
                
                // The handler is attached before the download starts so that the completion cannot
                // be missed.
                client.DownloadStringCompleted +=new DownloadStringCompletedEventHandler(client_DownloadStringCompleted);
                client.DownloadStringAsync(new Uri(xapUrl, UriKind.Absolute)); //Async Call
        }

        public static void client_DownloadStringCompleted(object sender, DownloadStringCompletedEventArgs e)
        {               
                if (e.Error != null)
                {
                    if (ConfigurationLoadCompleted != null)
                        ConfigurationLoadCompleted(false);
                    return;
                }

                // Malformed XML gives subscribers false, as a download error does.
                XDocument xDoc;
                try
                {
                    xDoc = XDocument.Parse(e.Result);
                }
                catch (System.Xml.XmlException)
                {
                    if (ConfigurationLoadCompleted != null)
                        ConfigurationLoadCompleted(false);
                    return;
                }
                
                // Every add element nested anywhere under any appSettings element is taken. The
                // cast yields null for an absent key attribute, while reading Value needs the
                // value attribute to be present.
                var values = from x in xDoc.Descendants("appSettings").Descendants("add")
                             select new AppSettingValues()
                                 {
                                     Key = (string)x.Attribute("key"),
                                     Value = x.Attribute("value").Value
                                 };
               
                var streamResults = values.ToList();

                if(streamResults.Any())
                {
                    foreach (var appSetting in streamResults)
                    {
                        // Dictionary.Add throws on a key already present, whether it is repeated
                        // in the file or left from an earlier load.
                        AppSettings.Add(appSetting.Key,appSetting.Value);
                    }
                }
                
                // Raised with true even when no entries were found.
                if (ConfigurationLoadCompleted != null)
                    ConfigurationLoadCompleted(true);
        }
        }
}
