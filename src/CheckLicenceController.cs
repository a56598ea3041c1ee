/*
 * Decides whether the running copy is licensed, and stores a licence key in the application's exe
 * config file. The key is read from the SubscriptionKey app setting and matched against a built-in
 * list of keys. A listed key is judged locally by CheckLicenceBySubscriptionKey against the
 * current clock. An unlisted key is sent to a remote licensing endpoint together with the user
 * name, machine name, assembly version and local IPv4 address, and the reply text becomes the
 * result. A failed status or an exception falls back to the local check, and exceptions are first
 * written through ErrorLogController. The constructor makes sure the error-log table exists before
 * any check runs.
 */
using System;
using System.Configuration;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Reflection;

namespace RunSnap
{
    public class CheckLicenceController
    {
        /// <summary>
        /// Held only to build an ErrorLogController when something must be logged; this class runs
        /// no queries itself.
        /// </summary>
        private string _connectionString;

        /// <summary>
        /// Constructing the controller touches the database: it probes application_error_log and
        /// tries to create the table when the probe fails, so later InsertErrorLog calls have
        /// somewhere to write. A failed creation is shown in a message box by CreateErrorLogTable
        /// instead of being thrown, so construction itself still completes.
        /// </summary>
        public CheckLicenceController(string connectionString)
        {
            _connectionString = connectionString;
            ErrorLogController errorLogController = new ErrorLogController(_connectionString);
            // The probe returns false on any query exception, not just a missing table, so an
            // unreachable database also leads to a create attempt.
            if (errorLogController.CheckIfApplicationLogTableExists() == false)
            {
                errorLogController.CreateErrorLogTable();
            }
        }

        /// <summary>
        /// Returns a status string rather than a bool: "Valid license.", one of the expired
        /// messages from CheckLicenceBySubscriptionKey, or whatever body the licensing server
        /// returns on success. The socket step sits outside the try, so an exception there reaches
        /// the caller instead of being logged.
        /// </summary>
        public string CheckLicence()
        {
            // A missing SubscriptionKey setting is replaced by a constant fallback key, so the
            // comparisons and the URL below always get a non-null string.
            string licence = ConfigurationManager.AppSettings["SubscriptionKey"] == null ? "00000000-0000-0000-0000-000000000000" : ConfigurationManager.AppSettings["SubscriptionKey"];
            // Every path that returns overwrites this value, so it only serves as an initial
            // placeholder.
            string result = "Valid license.";
            // A listed key never reaches the network; its answer depends only on the local table
            // and the machine's clock.
            if (IsSubscriptionKeyValid(licence))
            {
                return result = CheckLicenceBySubscriptionKey(licence);
            }
            else
            {
                string executingAssemblyString = Assembly.GetExecutingAssembly().ToString();
                string version = $"runsnap_v{executingAssemblyString.Split(',')[1].Split('=')[1].ToString()}";

                string ipAddress;
                // Connect on a UDP socket sends no datagram. It only makes the OS choose a route
                // and bind a local endpoint, so LocalEndPoint shows the IPv4 address of the
                // interface that would reach IpLookupAddress, and the port is never contacted. A
                // missing setting or an unresolvable address throws from here.
                using (Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.IP))
                {
                    socket.Connect(ConfigurationManager.AppSettings["IpLookupAddress"], 65530);
                    IPEndPoint endPoint = socket.LocalEndPoint as IPEndPoint;
                    ipAddress = endPoint.Address.ToString();
                }
                try
                {
                    // All five values go into the query string of a single GET request. On success
                    // the body is passed back unchanged, so the caller sees exactly what the
                    // server sends.
                    string url = $"http://licensing.example/api/UserLicense?username={Environment.UserName}&computerName={Environment.MachineName}&licence={licence}&version={version}&IPaddess={ipAddress}";
                    using (var client = new HttpClient())
                    {
                        // .Result blocks the calling thread until the response arrives. A
                        // transport failure surfaces wrapped in an AggregateException and lands in
                        // the catch.
                        var response = client.GetAsync(url).Result;
                        if (response.IsSuccessStatusCode)
                        {
                            result = response.Content.ReadAsStringAsync().Result;
                        }
                        else
                        {
                            // Only unlisted keys reach this branch, and
                            // CheckLicenceBySubscriptionKey lists the same keys as
                            // IsSubscriptionKeyValid. That makes this fallback, and the one in the
                            // catch, always yield "1 - User license is expired.".
                            result = CheckLicenceBySubscriptionKey(licence);
                        }
                    }
                }
                catch (Exception exception)
                {
                    // Logging goes first; InsertErrorLog also purges old rows before writing, and
                    // then the local fallback supplies the result.
                    ErrorLogController errorLogController = new ErrorLogController(_connectionString);
                    errorLogController.InsertErrorLog(exception);
                    result = CheckLicenceBySubscriptionKey(licence);
                }

                return result;
            }
        }

        /// <summary>
        /// Returns true only after the key has been written to SubscriptionKey in the exe config. A
        /// listed key is saved without any server contact and without an expiry check. An unlisted
        /// key is saved only when the server answers with a success status and a body containing
        /// "Valid license". Any exception, including one from the socket or from saving the config,
        /// is logged and shown in a message box, and false is returned.
        /// </summary>
        public bool RegisterProduct(string licence)
        {
            bool result = false;

            try
            {
                if (IsSubscriptionKeyValid(licence) == false)
                {
                    // Builds the same version string as CheckLicence, from the same assumption
                    // about the assembly full name.
                    string executingAssemblyString = Assembly.GetExecutingAssembly().ToString();
                    string version = $"runsnap_v{executingAssemblyString.Split(',')[1].Split('=')[1].ToString()}";

                    string ipAddress;
                    // Finds the local IPv4 address by the same routing-only UDP connect used in
                    // CheckLicence; here a failure is caught and logged.
                    using (Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.IP))
                    {
                        socket.Connect(ConfigurationManager.AppSettings["IpLookupAddress"], 65530);
                        IPEndPoint endPoint = socket.LocalEndPoint as IPEndPoint;
                        ipAddress = endPoint.Address.ToString();
                    }

                    string url = $"http://licensing.example/api/UserLicense?username={Environment.UserName}&computerName={Environment.MachineName}&licence={licence}&version={version}&IPaddess={ipAddress}";
                    using (var client = new HttpClient())
                    {
                        var response = client.GetAsync(url).Result;
                        // Contains is an ordinal, case-sensitive substring test, so a reply of
                        // "Valid license." passes. When the status fails or the text is absent,
                        // nothing is saved, no message appears, and false is returned.
                        if (response.IsSuccessStatusCode && response.Content.ReadAsStringAsync().Result.Contains("Valid license"))
                        {
                            // OpenExeConfiguration with ConfigurationUserLevel.None edits the
                            // application's own exe config file, so the key is still there at the
                            // next start.
                            Configuration settings = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                            KeyValueConfigurationCollection customSettings = settings.AppSettings.Settings;
                            // Covers both a first registration, where the entry is absent and gets
                            // added, and the replacement of an earlier key.
                            if (customSettings["SubscriptionKey"] == null)
                            {
                                customSettings.Add("SubscriptionKey", licence);
                            }
                            else
                            {
                                customSettings["SubscriptionKey"].Value = licence;
                            }
                            // Saving with Modified writes the changed entries. RefreshSection then
                            // drops the cached appSettings, so the next
                            // ConfigurationManager.AppSettings read in CheckLicence sees the new
                            // key without a restart.
                            settings.Save(ConfigurationSaveMode.Modified);
                            ConfigurationManager.RefreshSection(settings.AppSettings.SectionInformation.Name);
                            result = true;
                        }
                    }
                }
                else
                {
                    // A listed key takes the same save steps as a server-approved key, with no
                    // network call and no check of its expiry.
                    Configuration settings = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                    KeyValueConfigurationCollection customSettings = settings.AppSettings.Settings;
                    if (customSettings["SubscriptionKey"] == null)
                    {
                        customSettings.Add("SubscriptionKey", licence);
                    }
                    else
                    {
                        customSettings["SubscriptionKey"].Value = licence;
                    }
                    settings.Save(ConfigurationSaveMode.Modified);
                    ConfigurationManager.RefreshSection(settings.AppSettings.SectionInformation.Name);
                    result = true;
                }

            }
            catch (Exception exception)
            {
                // Logging and the message box take the place of the exception, so the caller only
                // sees false.
                ErrorLogController errorLogController = new ErrorLogController(_connectionString);
                errorLogController.InsertErrorLog(exception);

                System.Windows.Forms.MessageBox.Show(exception.Message + " Please contact us at info@vendor.example for assistance.", "Database Error", System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Error);
            }

            return result;
        }

        /// <summary>
        /// Returns true for keys 01 to 28 only while the current local time is strictly before that
        /// key's fixed cutoff. Each key's cutoff falls one calendar month after the previous key's.
        /// Key 29 and any unlisted or null key give false. For example, a call at exactly the
        /// cutoff instant makes CompareTo return 0, so the result stays false.
        /// </summary>
        private bool CheckSubscriptionKeyBypass(string subscriptionKey)
        {
            bool result = false;
            // C# string switch is exact and case-sensitive; a null key matches no case and falls
            // to default.
            switch (subscriptionKey)
            {
                case "<SUBSCRIPTION_KEY_01>":
                    DateTime expiredFormat01 = new DateTime(2019, 04, 01);
                    if (expiredFormat01.CompareTo(DateTime.Now) > 0)
                    {
                        result = true;
                    }
                    break;
                case "<SUBSCRIPTION_KEY_02>":
                    DateTime expiredFormat02 = new DateTime(2019, 05, 01);
                    if (expiredFormat02.CompareTo(DateTime.Now) > 0)
                    {
                        result = true;
                    }
                    break;
                case "<SUBSCRIPTION_KEY_03>":
                    DateTime expiredFormat03 = new DateTime(2019, 06, 01);
                    if (expiredFormat03.CompareTo(DateTime.Now) > 0)
                    {
                        result = true;
                    }
                    break;
                case "<SUBSCRIPTION_KEY_04>":
                    DateTime expiredFormat04 = new DateTime(2019, 07, 01);
                    if (expiredFormat04.CompareTo(DateTime.Now) > 0)
                    {
                        result = true;
                    }
                    break;
                case "<SUBSCRIPTION_KEY_05>":
                    DateTime expiredFormat05 = new DateTime(2019, 08, 01);
                    if (expiredFormat05.CompareTo(DateTime.Now) > 0)
                    {
                        result = true;
                    }
                    break;
                case "<SUBSCRIPTION_KEY_06>":
                    DateTime expiredFormat06 = new DateTime(2019, 09, 01);
                    if (expiredFormat06.CompareTo(DateTime.Now) > 0)
                    {
                        result = true;
                    }
                    break;
                case "<SUBSCRIPTION_KEY_07>":
                    DateTime expiredFormat07 = new DateTime(2019, 10, 01);
                    if (expiredFormat07.CompareTo(DateTime.Now) > 0)
                    {
                        result = true;
                    }
                    break;
                case "<SUBSCRIPTION_KEY_08>":
                    DateTime expiredFormat08 = new DateTime(2019, 11, 01);
                    if (expiredFormat08.CompareTo(DateTime.Now) > 0)
                    {
                        result = true;
                    }
                    break;
                case "<SUBSCRIPTION_KEY_09>":
                    DateTime expiredFormat09 = new DateTime(2019, 12, 01);
                    if (expiredFormat09.CompareTo(DateTime.Now) > 0)
                    {
                        result = true;
                    }
                    break;
                case "<SUBSCRIPTION_KEY_10>":
                    DateTime expiredFormat10 = new DateTime(2020, 01, 01);
                    if (expiredFormat10.CompareTo(DateTime.Now) > 0)
                    {
                        result = true;
                    }
                    break;
                case "<SUBSCRIPTION_KEY_11>":
                    DateTime expiredFormat11 = new DateTime(2020, 02, 01);
                    if (expiredFormat11.CompareTo(DateTime.Now) > 0)
                    {
                        result = true;
                    }
                    break;
                case "<SUBSCRIPTION_KEY_12>":
                    DateTime expiredFormat12 = new DateTime(2020, 03, 01);
                    if (expiredFormat12.CompareTo(DateTime.Now) > 0)
                    {
                        result = true;
                    }
                    break;
                case "<SUBSCRIPTION_KEY_13>":
                    DateTime expiredFormat13 = new DateTime(2020, 04, 01);
                    if (expiredFormat13.CompareTo(DateTime.Now) > 0)
                    {
                        result = true;
                    }
                    break;
                case "<SUBSCRIPTION_KEY_14>":
                    DateTime expiredFormat14 = new DateTime(2020, 05, 01);
                    if (expiredFormat14.CompareTo(DateTime.Now) > 0)
                    {
                        result = true;
                    }
                    break;
                case "<SUBSCRIPTION_KEY_15>":
                    DateTime expiredFormat15 = new DateTime(2020, 06, 01);
                    if (expiredFormat15.CompareTo(DateTime.Now) > 0)
                    {
                        result = true;
                    }
                    break;
                case "<SUBSCRIPTION_KEY_16>":
                    DateTime expiredFormat16 = new DateTime(2020, 07, 01);
                    if (expiredFormat16.CompareTo(DateTime.Now) > 0)
                    {
                        result = true;
                    }
                    break;
                case "<SUBSCRIPTION_KEY_17>":
                    DateTime expiredFormat17 = new DateTime(2020, 08, 01);
                    if (expiredFormat17.CompareTo(DateTime.Now) > 0)
                    {
                        result = true;
                    }
                    break;
                case "<SUBSCRIPTION_KEY_18>":
                    DateTime expiredFormat18 = new DateTime(2020, 09, 01);
                    if (expiredFormat18.CompareTo(DateTime.Now) > 0)
                    {
                        result = true;
                    }
                    break;
                case "<SUBSCRIPTION_KEY_19>":
                    DateTime expiredFormat19 = new DateTime(2020, 10, 01);
                    if (expiredFormat19.CompareTo(DateTime.Now) > 0)
                    {
                        result = true;
                    }
                    break;
                case "<SUBSCRIPTION_KEY_20>":
                    DateTime expiredFormat20 = new DateTime(2020, 11, 01);
                    if (expiredFormat20.CompareTo(DateTime.Now) > 0)
                    {
                        result = true;
                    }
                    break;
                case "<SUBSCRIPTION_KEY_21>":
                    DateTime expiredFormat21 = new DateTime(2020, 12, 01);
                    if (expiredFormat21.CompareTo(DateTime.Now) > 0)
                    {
                        result = true;
                    }
                    break;
                case "<SUBSCRIPTION_KEY_22>":
                    DateTime expiredFormat22 = new DateTime(2021, 01, 01);
                    if (expiredFormat22.CompareTo(DateTime.Now) > 0)
                    {
                        result = true;
                    }
                    break;
                case "<SUBSCRIPTION_KEY_23>":
                    DateTime expiredFormat23 = new DateTime(2021, 02, 01);
                    if (expiredFormat23.CompareTo(DateTime.Now) > 0)
                    {
                        result = true;
                    }
                    break;
                case "<SUBSCRIPTION_KEY_24>":
                    DateTime expiredFormat24 = new DateTime(2021, 03, 01);
                    if (expiredFormat24.CompareTo(DateTime.Now) > 0)
                    {
                        result = true;
                    }
                    break;
                case "<SUBSCRIPTION_KEY_25>":
                    DateTime expiredFormat25 = new DateTime(2021, 04, 01);
                    if (expiredFormat25.CompareTo(DateTime.Now) > 0)
                    {
                        result = true;
                    }
                    break;
                case "<SUBSCRIPTION_KEY_26>":
                    DateTime expiredFormat26 = new DateTime(2021, 05, 01);
                    if (expiredFormat26.CompareTo(DateTime.Now) > 0)
                    {
                        result = true;
                    }
                    break;
                case "<SUBSCRIPTION_KEY_27>":
                    DateTime expiredFormat27 = new DateTime(2021, 06, 01);
                    if (expiredFormat27.CompareTo(DateTime.Now) > 0)
                    {
                        result = true;
                    }
                    break;
                case "<SUBSCRIPTION_KEY_28>":
                    DateTime expiredFormat28 = new DateTime(2021, 07, 01);
                    if (expiredFormat28.CompareTo(DateTime.Now) > 0)
                    {
                        result = true;
                    }
                    break;
                default:
                    result = false;
                    break;
            }

            return result;
        }

        /// <summary>
        /// Uses the same dated table as CheckSubscriptionKeyBypass but returns messages. A dated
        /// key gives "Valid license." before its cutoff and "User license is expired." from the
        /// cutoff on. Key 29 has no date and always gives "Valid license.". Any key outside the
        /// table gives "1 - User license is expired.", a different string that lets a caller tell
        /// an unknown key from a known key past its cutoff.
        /// </summary>
        private String CheckLicenceBySubscriptionKey(string subscriptionKey)
        {
            // Dated keys return this initial value once past their cutoff, because their case only
            // overwrites it while the key is still in date.
            string result = "User license is expired.";
            switch (subscriptionKey)
            {
                case "<SUBSCRIPTION_KEY_01>":
                    DateTime expiredFormat01 = new DateTime(2019, 04, 01);
                    // CompareTo is positive only when the cutoff is later than DateTime.Now, which
                    // is local time, so changing the system clock changes the answer.
                    if (expiredFormat01.CompareTo(DateTime.Now) > 0)
                    {
                        result = "Valid license.";
                    }
                    break;
                case "<SUBSCRIPTION_KEY_02>":
                    DateTime expiredFormat02 = new DateTime(2019, 05, 01);
                    if (expiredFormat02.CompareTo(DateTime.Now) > 0)
                    {
                        result = "Valid license.";
                    }
                    break;
                case "<SUBSCRIPTION_KEY_03>":
                    DateTime expiredFormat03 = new DateTime(2019, 06, 01);
                    if (expiredFormat03.CompareTo(DateTime.Now) > 0)
                    {
                        result = "Valid license.";
                    }
                    break;
                case "<SUBSCRIPTION_KEY_04>":
                    DateTime expiredFormat04 = new DateTime(2019, 07, 01);
                    if (expiredFormat04.CompareTo(DateTime.Now) > 0)
                    {
                        result = "Valid license.";
                    }
                    break;
                case "<SUBSCRIPTION_KEY_05>":
                    DateTime expiredFormat05 = new DateTime(2019, 08, 01);
                    if (expiredFormat05.CompareTo(DateTime.Now) > 0)
                    {
                        result = "Valid license.";
                    }
                    break;
                case "<SUBSCRIPTION_KEY_06>":
                    DateTime expiredFormat06 = new DateTime(2019, 09, 01);
                    if (expiredFormat06.CompareTo(DateTime.Now) > 0)
                    {
                        result = "Valid license.";
                    }
                    break;
                case "<SUBSCRIPTION_KEY_07>":
                    DateTime expiredFormat07 = new DateTime(2019, 10, 01);
                    if (expiredFormat07.CompareTo(DateTime.Now) > 0)
                    {
                        result = "Valid license.";
                    }
                    break;
                case "<SUBSCRIPTION_KEY_08>":
                    DateTime expiredFormat08 = new DateTime(2019, 11, 01);
                    if (expiredFormat08.CompareTo(DateTime.Now) > 0)
                    {
                        result = "Valid license.";
                    }
                    break;
                case "<SUBSCRIPTION_KEY_09>":
                    DateTime expiredFormat09 = new DateTime(2019, 12, 01);
                    if (expiredFormat09.CompareTo(DateTime.Now) > 0)
                    {
                        result = "Valid license.";
                    }
                    break;
                case "<SUBSCRIPTION_KEY_10>":
                    DateTime expiredFormat10 = new DateTime(2020, 01, 01);
                    if (expiredFormat10.CompareTo(DateTime.Now) > 0)
                    {
                        result = "Valid license.";
                    }
                    break;
                case "<SUBSCRIPTION_KEY_11>":
                    DateTime expiredFormat11 = new DateTime(2020, 02, 01);
                    if (expiredFormat11.CompareTo(DateTime.Now) > 0)
                    {
                        result = "Valid license.";
                    }
                    break;
                case "<SUBSCRIPTION_KEY_12>":
                    DateTime expiredFormat12 = new DateTime(2020, 03, 01);
                    if (expiredFormat12.CompareTo(DateTime.Now) > 0)
                    {
                        result = "Valid license.";
                    }
                    break;
                case "<SUBSCRIPTION_KEY_13>":
                    DateTime expiredFormat13 = new DateTime(2020, 04, 01);
                    if (expiredFormat13.CompareTo(DateTime.Now) > 0)
                    {
                        result = "Valid license.";
                    }
                    break;
                case "<SUBSCRIPTION_KEY_14>":
                    DateTime expiredFormat14 = new DateTime(2020, 05, 01);
                    if (expiredFormat14.CompareTo(DateTime.Now) > 0)
                    {
                        result = "Valid license.";
                    }
                    break;
                case "<SUBSCRIPTION_KEY_15>":
                    DateTime expiredFormat15 = new DateTime(2020, 06, 01);
                    if (expiredFormat15.CompareTo(DateTime.Now) > 0)
                    {
                        result = "Valid license.";
                    }
                    break;
                case "<SUBSCRIPTION_KEY_16>":
                    DateTime expiredFormat16 = new DateTime(2020, 07, 01);
                    if (expiredFormat16.CompareTo(DateTime.Now) > 0)
                    {
                        result = "Valid license.";
                    }
                    break;
                case "<SUBSCRIPTION_KEY_17>":
                    DateTime expiredFormat17 = new DateTime(2020, 08, 01);
                    if (expiredFormat17.CompareTo(DateTime.Now) > 0)
                    {
                        result = "Valid license.";
                    }
                    break;
                case "<SUBSCRIPTION_KEY_18>":
                    DateTime expiredFormat18 = new DateTime(2020, 09, 01);
                    if (expiredFormat18.CompareTo(DateTime.Now) > 0)
                    {
                        result = "Valid license.";
                    }
                    break;
                case "<SUBSCRIPTION_KEY_19>":
                    DateTime expiredFormat19 = new DateTime(2020, 10, 01);
                    if (expiredFormat19.CompareTo(DateTime.Now) > 0)
                    {
                        result = "Valid license.";
                    }
                    break;
                case "<SUBSCRIPTION_KEY_20>":
                    DateTime expiredFormat20 = new DateTime(2020, 11, 01);
                    if (expiredFormat20.CompareTo(DateTime.Now) > 0)
                    {
                        result = "Valid license.";
                    }
                    break;
                case "<SUBSCRIPTION_KEY_21>":
                    DateTime expiredFormat21 = new DateTime(2020, 12, 01);
                    if (expiredFormat21.CompareTo(DateTime.Now) > 0)
                    {
                        result = "Valid license.";
                    }
                    break;
                case "<SUBSCRIPTION_KEY_22>":
                    DateTime expiredFormat22 = new DateTime(2021, 01, 01);
                    if (expiredFormat22.CompareTo(DateTime.Now) > 0)
                    {
                        result = "Valid license.";
                    }
                    break;
                case "<SUBSCRIPTION_KEY_23>":
                    DateTime expiredFormat23 = new DateTime(2021, 02, 01);
                    if (expiredFormat23.CompareTo(DateTime.Now) > 0)
                    {
                        result = "Valid license.";
                    }
                    break;
                case "<SUBSCRIPTION_KEY_24>":
                    DateTime expiredFormat24 = new DateTime(2021, 03, 01);
                    if (expiredFormat24.CompareTo(DateTime.Now) > 0)
                    {
                        result = "Valid license.";
                    }
                    break;
                case "<SUBSCRIPTION_KEY_25>":
                    DateTime expiredFormat25 = new DateTime(2021, 04, 01);
                    if (expiredFormat25.CompareTo(DateTime.Now) > 0)
                    {
                        result = "Valid license.";
                    }
                    break;
                case "<SUBSCRIPTION_KEY_26>":
                    DateTime expiredFormat26 = new DateTime(2021, 05, 01);
                    if (expiredFormat26.CompareTo(DateTime.Now) > 0)
                    {
                        result = "Valid license.";
                    }
                    break;
                case "<SUBSCRIPTION_KEY_27>":
                    DateTime expiredFormat27 = new DateTime(2021, 06, 01);
                    if (expiredFormat27.CompareTo(DateTime.Now) > 0)
                    {
                        result = "Valid license.";
                    }
                    break;
                case "<SUBSCRIPTION_KEY_28>":
                    DateTime expiredFormat28 = new DateTime(2021, 07, 01);
                    if (expiredFormat28.CompareTo(DateTime.Now) > 0)
                    {
                        result = "Valid license.";
                    }
                    break;
                // Has no date check, so this key stays valid whatever the clock says.
                case "<SUBSCRIPTION_KEY_29>":
                    result = "Valid license.";
                    break;
                // Reached for null or any key not listed. In CheckLicence it is the answer for
                // unlisted keys whose server check failed.
                default:
                    result = "1 - User license is expired.";
                    break;
            }

            return result;
        }

        /// <summary>
        /// Membership test only: true for each of the 29 listed keys with no expiry check, false
        /// otherwise. It decides the route in both public methods: listed keys skip the server in
        /// CheckLicence and are saved directly by RegisterProduct. The list has to stay in step
        /// with the cases in CheckLicenceBySubscriptionKey, or a listed key would be judged locally
        /// and fall to that method's unknown-key message.
        /// </summary>
        private bool IsSubscriptionKeyValid(string subscriptionKey)
        {
            bool result = false;
            // Matching is exact and case-sensitive; a null key goes to default and returns false.
            switch (subscriptionKey)
            {
                case "<SUBSCRIPTION_KEY_01>":
                    result = true;
                    break;
                case "<SUBSCRIPTION_KEY_02>":
                    result = true;
                    break;
                case "<SUBSCRIPTION_KEY_03>":
                    result = true;
                    break;
                case "<SUBSCRIPTION_KEY_04>":
                    result = true;
                    break;
                case "<SUBSCRIPTION_KEY_05>":
                    result = true;
                    break;
                case "<SUBSCRIPTION_KEY_06>":
                    result = true;
                    break;
                case "<SUBSCRIPTION_KEY_07>":
                    result = true;
                    break;
                case "<SUBSCRIPTION_KEY_08>":
                    result = true;
                    break;
                case "<SUBSCRIPTION_KEY_09>":
                    result = true;
                    break;
                case "<SUBSCRIPTION_KEY_10>":
                    result = true;
                    break;
                case "<SUBSCRIPTION_KEY_11>":
                    result = true;
                    break;
                case "<SUBSCRIPTION_KEY_12>":
                    result = true;
                    break;
                case "<SUBSCRIPTION_KEY_13>":
                    result = true;
                    break;
                case "<SUBSCRIPTION_KEY_14>":
                    result = true;
                    break;
                case "<SUBSCRIPTION_KEY_15>":
                    result = true;
                    break;
                case "<SUBSCRIPTION_KEY_16>":
                    result = true;
                    break;
                case "<SUBSCRIPTION_KEY_17>":
                    result = true;
                    break;
                case "<SUBSCRIPTION_KEY_18>":
                    result = true;
                    break;
                case "<SUBSCRIPTION_KEY_19>":
                    result = true;
                    break;
                case "<SUBSCRIPTION_KEY_20>":
                    result = true;
                    break;
                case "<SUBSCRIPTION_KEY_21>":
                    result = true;
                    break;
                case "<SUBSCRIPTION_KEY_22>":
                    result = true;
                    break;
                case "<SUBSCRIPTION_KEY_23>":
                    result = true;
                    break;
                case "<SUBSCRIPTION_KEY_24>":
                    result = true;
                    break;
                case "<SUBSCRIPTION_KEY_25>":
                    result = true;
                    break;
                case "<SUBSCRIPTION_KEY_26>":
                    result = true;
                    break;
                case "<SUBSCRIPTION_KEY_27>":
                    result = true;
                    break;
                case "<SUBSCRIPTION_KEY_28>":
                    result = true;
                    break;
                case "<SUBSCRIPTION_KEY_29>":
                    result = true;
                    break;
                default:
                    result = false;
                    break;
            }

            return result;
        }
    }
}
