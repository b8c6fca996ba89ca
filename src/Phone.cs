/*
 * Finds a handheld device on a local network interface, logs in to its web service, reads its
 * properties, and then runs backup, restore, app install and app removal as HTTPS requests to its
 * cgi-bin endpoints. Start applies process-wide HTTP settings and starts watching for address
 * changes, or polls the interfaces on Mono. It then launches FindPhone, which probes candidate
 * addresses through GetPhoneIP and Connect and calls Devicelogin. A successful login fills the
 * device fields through GetDeviceProperties, and the backup, restore, install and delete methods
 * only proceed after that. All of them share ConnectedPhone and the cookie container that carries
 * the session, and they report back through events and through fields such as backuprestoreresult
 * and currentbackup.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using System.Xml;

namespace ValdaTra
{
            /// <summary>
            /// Holds one device session at a time: ConnectedPhone, the is* flags and the cookie
            /// container describe it together, and Disconnect resets all of them at once. Every
            /// request helper builds its URL from ConnectedPhone, so that field must point at the
            /// device before any call.
            /// </summary>
            internal class Phone : IDisposable
        {

        #region GlobalVariables

        /// <summary>
        /// Address of the device in use; null means none. Every HTTPS helper builds its URL from
        /// it, and the certificate callback in Start accepts a self-signed certificate only for a
        /// host equal to its string form.
        /// </summary>
        public IPAddress ConnectedPhone;
        /// <summary>
        /// Sentinel address built from the number 1. Connect refuses it, GetPhoneIP and installbars
        /// treat it as no device, and the address-change handler resets ConnectedPhone to null when
        /// it finds this value there after a search.
        /// </summary>
        public IPAddress DummyPhone = new IPAddress(1);
        /// <summary>
        /// Concatenated pins of a multi-device set recorded by SetIgnoreList; FindPhone compares
        /// each new multi-device result against it and stays silent on a match. Start resets it to
        /// empty.
        /// </summary>
        private string foundphonelist = "";
        /// <summary>
        /// Session cookies shared by every request. It stays null until Disconnect or Devicelogin
        /// creates one, and Devicelogin replaces it before each login so no earlier session cookie
        /// is sent.
        /// </summary>
        private CookieContainer cookies;
        public bool superdebug;
        public StringBuilder sbdebug;
        /// <summary>
        /// One-shot timer used only on Mono; MonoNetChanged re-arms it at the end of each check, so
        /// the interfaces are polled roughly every four seconds.
        /// </summary>
        private Timer mononettimer;
        public bool isdeviceconnected;
        public bool isdeviceloggedin;
        public bool ispwrequired;
        public string pwattemptsremaining;
        public bool canlogin;
        /// <summary>
        /// Set while a FindPhone search runs. Only the call that changed it from false to true
        /// clears it again.
        /// </summary>
        public bool findphonelock;
        private readonly object findphonesync = new object();
        public string ostype;
        public string radiotype;


        public string smbuser;
        public string smbpass;

        public string DeviceBRMetrics;
        public string DeviceModel;
        /// <summary>
        /// Numeric pin as read from the discovery reply; DevicePin holds the same value as
        /// lowercase hex padded to at least eight digits.
        /// </summary>
        public UInt32 DeviceNumericPin;
        public string DevicePin;
        public string DeviceGuid;
        public string DeviceIMEI;
        public string DeviceECID;
        public string DeviceSCID;
        public string DeviceHardwareID;
        public string DeviceVendorId;
        public string DeviceOsType;
        public string DeviceScreenWidth;
        public string DeviceScreenHeight;
        public string DeviceSystemMachine;
        public string DeviceSystemVersion;
        public string DeviceSystemRelease;
        public string DeviceOobeCompleted;
        public string DevicePlatformVersion;
        public string DevicePower;
        public string DevicePerimeter;
        public string DeviceSDCard;
        public string DeviceSIMCard;
        public string DeviceMinSupportedProtocolVersion;
        public string DeviceMaxSupportedProtocolVersion;
        public string DeviceMuxVersion;

        public string DeviceProperties;
        public string DeviceBackupList;
        public string DeviceBoardSerialNumber;
        public string DeviceDisplayLocale;
        public string DeviceRadioVersion;
        public string DeviceLegalLocale;
        public string DeviceIMSI;
        public string DeviceICCID;
        public string DeviceHomeNPC;
        public string bbid;
        public string ecoid;
        public string sessionid = "";
        public string authtoken = "";

        public string currentbackup = "";
        public Boolean backuprestoreresult;
        /// <summary>
        /// Backup items kept in key order; StartBackup and StartRestore walk them in that order and
        /// act only on those marked selected.
        /// </summary>
        public SortedList<string, BackupDetail> BackupRestoreDetails;

        /// <summary>
        /// Backup protocol level, read from BackupCapability in GetDeviceProperties. Any value
        /// above 1 adds opt=rev2, plus each item's backupquery, to the backup and restore URLs.
        /// </summary>
        public int backuprev = 1;
        public List<string> smbpaths;
        /// <summary>
        /// Installed packages as a currentSoftware XML fragment built by GetDeviceProperties; it is
        /// empty when the application list could not be read.
        /// </summary>
        public string CurrentSoftware = "";

        /// <summary>
        /// Time of the latest successful connect or login. Start and Disconnect set it to a
        /// far-future value that means not connected.
        /// </summary>
        public DateTime ConnectedTime;
        /// <summary>
        /// Snapshot of the IPv4 addresses whose first byte is 169, used only by the Mono polling
        /// path to detect interface changes.
        /// </summary>
        private List<IPAddress> InterfaceIPs;
        /// <summary>
        /// Start time passed with every install progress event so receivers can work out elapsed
        /// time; installbars resets it at the start of each install.
        /// </summary>
        private DateTime InstallStartTime;
        #endregion
        #region events
        /// <summary>
        /// Each event is raised by direct invocation with no null check, so a handler must be
        /// attached before any code path that raises it runs.
        /// </summary>
        public event DeviceConnectedE Connected;
        public delegate void DeviceConnectedE(object sender, EventArgs e);
        public event DeviceDisconnectedE Disconnected;
        public delegate void DeviceDisconnectedE(object sender, EventArgs e);
        public event DeviceLoggedInE LoggedIn;
        public delegate void DeviceLoggedInE(object sender, EventArgs e);
        public event DeviceLogInFailedE LogInFailed;
        public delegate void DeviceLogInFailedE(object sender, MessageEventArgs e);
        public event InstallProgressE InstallProgress;
        public delegate void InstallProgressE(object sender, ProgressEventArgs e);
        public event PhoneMessageE PhoneMessage;
        public delegate void PhoneMessageE(object sender, MessageEventArgs e);
        public event DeleteProgressE DeleteProgress;
        public delegate void DeleteProgressE(object sender, DeleteEventArgs e);
        public event MultiplePhonesFoundE MultiplePhonesFound;
        public delegate void MultiplePhonesFoundE(object sender, MultiplePhonesEventArgs e);
        #endregion

        #region PublicMethods

        /// <summary>
        /// Keeps a repeated Start from hooking the address-change event twice or creating a second
        /// Mono timer.
        /// </summary>
        private bool neteventdone;
        /// <summary>
        /// Resets the session state, configures process-wide HTTP behaviour, starts change
        /// monitoring once, and launches a device search on the thread pool. The
        /// ServicePointManager settings are static, so they affect every HTTP request in the
        /// process, not only this object's.
        /// </summary>
        public void Start()
        {
            //Setup global defaults
            ServicePointManager.CheckCertificateRevocationList = false;

            // A certificate that passes normal validation is accepted. Otherwise the request is
            // accepted only when it is an HttpWebRequest whose host string equals ConnectedPhone.
            // ConnectedPhone is copied to a local once, so a concurrent Disconnect cannot null it
            // between the null check and the comparison.
            ServicePointManager.ServerCertificateValidationCallback =

            delegate (object sender, X509Certificate certificate, X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors)
            {
                if (sslPolicyErrors == System.Net.Security.SslPolicyErrors.None)
                {
                    return true;
                }
                //the phone presents a self-signed certificate, accept it only for the connected phone
                HttpWebRequest request = sender as HttpWebRequest;
                IPAddress phone = ConnectedPhone;
                return (request != null) && (phone != null) && (request.RequestUri.Host == phone.ToString());
            };
            // With Expect100Continue off, request bodies go out at once instead of waiting for a
            // 100 response. The raised connection limit and disabled Nagle let many small requests
            // to the device go out without queueing or coalescing delays.
            ServicePointManager.Expect100Continue = false;
            ServicePointManager.DefaultConnectionLimit = 1000;

            ServicePointManager.UseNagleAlgorithm = false;



            foundphonelist = "";

            isdeviceconnected = false;
            isdeviceloggedin = false;
            ispwrequired = false;
            ConnectedPhone = null;
            // Far-future sentinel meaning not connected; Disconnect uses the same value.
            ConnectedTime = new DateTime(2199, 01, 01);
            canlogin = false;
            sbdebug = new StringBuilder();
            ostype = "";
            radiotype = "";

            bbid = "";
            ecoid = "";
            authtoken = "";
            pwattemptsremaining = "unknown";

            InstallStartTime = DateTime.Now;
            BackupRestoreDetails = new SortedList<string, BackupDetail>();
            smbpaths = new List<string>();
            // Off Mono, the framework's address-change event drives rediscovery. On Mono the code
            // records the current IPv4 addresses whose first byte is 169 and starts a 4-second
            // one-shot timer that MonoNetChanged keeps re-arming.
            if ((!neteventdone) && (!IsRunningOnMono()))
            {
                NetworkChange.NetworkAddressChanged += NetworkChange_NetworkAddressChanged;
                neteventdone = true;
            }
            else if ((!neteventdone) && (IsRunningOnMono()) && (mononettimer == null))
            {
                neteventdone = true;
                InterfaceIPs = new List<IPAddress>();
                foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces())
                {
                    foreach (UnicastIPAddressInformation a in ni.GetIPProperties().UnicastAddresses)
                    {
                        // Only IPv4 addresses with first byte 169 are tracked, the same filter
                        // GetPhoneIP uses for candidates.
                        if ((a.Address.GetAddressBytes()[0] == 169) && (a.Address.AddressFamily == AddressFamily.InterNetwork))
                        {
                            InterfaceIPs.Add(a.Address);
                        }
                    }
                }
                mononettimer = new Timer(new TimerCallback(MonoNetChanged));
                mononettimer.Change(4000, 0);
            }
            // The first search runs in the background so Start returns immediately; later searches
            // come from the change handlers.
            Task.Run(() => { FindPhone(); });
        }

        /// <summary>
        /// Rebuilds the set of IPv4 addresses with first byte 169 and compares it with InterfaceIPs
        /// in both directions. On any difference it stores the new set and runs the normal change
        /// handler synchronously on the timer thread, which can take several seconds because that
        /// handler sleeps between attempts.
        /// </summary>
        private void MonoNetChanged(object state)
        {
            List<IPAddress> tempips = new List<IPAddress>();
            foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces())
            {
                foreach (UnicastIPAddressInformation a in ni.GetIPProperties().UnicastAddresses)
                {
                    if ((a.Address.GetAddressBytes()[0] == 169) && (a.Address.AddressFamily == AddressFamily.InterNetwork))
                    {
                        tempips.Add(a.Address);
                    }
                }
            }
            // Equal counts alone can hide a swapped address. For example, old {x, y} and new {x,
            // z} have the same count, but the first loop finds z missing from the old list and
            // marks a change.
            bool found = true;
            if (tempips.Count != InterfaceIPs.Count)
            {
                found = false;
            }
            else
            {
                foreach (IPAddress newip in tempips)
                {
                    if (!(InterfaceIPs.Contains(newip)))
                    {
                        found = false;
                        break;
                    }
                }
                if (found)
                {
                    foreach (IPAddress oldip in InterfaceIPs)
                    {
                        if (!(tempips.Contains(oldip)))
                        {
                            found = false;
                            break;
                        }
                    }
                }
            }
            if (!found)
            {
                InterfaceIPs = tempips;
                NetworkChange_NetworkAddressChanged(new object(), new EventArgs());

            }
            // Re-arming only after the handler returns means two checks never overlap.
            mononettimer.Change(4000, 0);
        }
        /// <summary>
        /// With no device, or the sentinel in ConnectedPhone, it searches up to twice, 5 seconds
        /// apart, and stops early once a real device is set. With a device already set it runs one
        /// search to confirm it; if nothing is found, FindPhone disconnects it. Exceptions are only
        /// logged, because this runs on an event or timer thread.
        /// </summary>
        private void NetworkChange_NetworkAddressChanged(object sender, EventArgs e)
        {
            //after the phone disconnects, theres some funny business with this event firing, send a couple of times with a delay
            try
            {

                DebugPrint("NetChanged");

                if ((ConnectedPhone == null) || (ConnectedPhone.Equals(DummyPhone)))
                {
                    int loops = 2;
                    for (int attempt = 0; attempt < loops; attempt++)
                    {
                        DebugPrint("NetChanged LookForNew" + attempt);
                        FindPhone();
                        // A search can leave the sentinel in ConnectedPhone. That is treated as a
                        // cancel and reset to null, so the next change starts a fresh search.
                        if (!(ConnectedPhone == null))
                        {
                            if (!ConnectedPhone.Equals(DummyPhone))
                            {
                                break;
                            }
                            DebugPrint("Netchanged Cancel hit");
                            ConnectedPhone = null;
                            break;
                        }
                        Thread.Sleep(5000);
                    }
                }
                else
                {
                    DebugPrint("NetChanged - confirm " + ConnectedPhone.ToString());

                    FindPhone();
                }
            }
            catch (Exception ex)
            {
                DebugPrint("NetworkChanged exception: " + ex.Message);

            }

        }

        /// <summary>
        /// Appends to sbdebug only when superdebug is on. sbdebug is created by Start, so
        /// superdebug must not be switched on before Start has run.
        /// </summary>
        public void DebugPrint(string str)
        {
            if (superdebug)
            {
                sbdebug.AppendLine(str);
            }
        }

        /// <summary>
        /// Searches every candidate interface; the same as FindPhone(null).
        /// </summary>
        public void FindPhone()
        {
            FindPhone(null);
        }

        /// <summary>
        /// The test is whether the runtime exposes a type named Mono.Runtime.
        /// </summary>
        public static bool IsRunningOnMono()
        {
            return Type.GetType("Mono.Runtime") != null;
        }

        /// <summary>
        /// Given an address, it probes that address directly and logs in without a password,
        /// skipping the search lock. Otherwise it runs GetPhoneIP on a BackgroundWorker, blocks
        /// until the completion handler signals, and acts on the result. No device found
        /// disconnects any connected device. One device becomes ConnectedPhone and is logged into
        /// if it differs from the current one. Several devices cause a silent disconnect and a
        /// MultiplePhonesFound event, unless that same pin set was marked ignored. All exceptions
        /// are swallowed.
        /// </summary>
        public void FindPhone(IPAddress ipa)
        {
            if (ipa != null)
            {
                DebugPrint("FindPhone Attempt Direct Login");
                if (Connect(ipa))
                {
                    ConnectedPhone = ipa;
                    Devicelogin("");
                }
                // The direct path returns whether or not Connect succeeded; a failed probe leaves
                // ConnectedPhone unchanged.
                return;
            }
            DebugPrint("FindPhone Start");
            IPAddress tmpphone = null;
            List<FoundPhone> FoundPhones = null;
            bool lockowner = false;
            try
            {
                // Testing and taking the lock is one step, so two searches never both run.
                lock (findphonesync)
                {
                    lockowner = !findphonelock;
                    findphonelock = true;
                }
                // Only the caller that took the flag searches. A concurrent call returns at once
                // and leaves the outcome to the search already running.
                if (lockowner)
                {
                    var doneEvent = new AutoResetEvent(false);
                    using (var backgroundWorker = new BackgroundWorker())
                    {
                        backgroundWorker.DoWork += delegate (System.Object s, DoWorkEventArgs a)
                        {
                            // GetPhoneIP may probe several addresses with a 5-second timeout each,
                            // so the worker can run for a while.
                            a.Result = GetPhoneIP();
                        };
                        backgroundWorker.RunWorkerCompleted += delegate (System.Object s, RunWorkerCompletedEventArgs a)
                        {
                            try
                            {
                                tmpphone = null;
                                // The result is a List<FoundPhone> or null; setting doneEvent
                                // releases the waiting thread, which then reads FoundPhones.
                                FoundPhones = (List<FoundPhone>)a.Result;
                                doneEvent.Set();
                            }
                            catch
                            {
                                tmpphone = null;
                            }
                            doneEvent.Set();
                        };
                        backgroundWorker.RunWorkerAsync();
                        // Blocks the calling thread until the worker's completion handler has run.
                        doneEvent.WaitOne();
                    }
                }
                else
                {
                    DebugPrint("findphone is locked");
                    return;
                }
                // Null covers both cases: no device found, and an exception inside GetPhoneIP.
                if (FoundPhones == null)
                {
                    if (isdeviceconnected)
                    {
                        Disconnect("FindPhone");
                    }
                    return;
                }

                if (FoundPhones.Count == 1)
                {
                    tmpphone = FoundPhones[0]._ipa;
                }
                else if (FoundPhones.Count > 1)
                {
                    // Disconnects without raising Disconnected, so the multi-device prompt is the
                    // only notification.
                    Disconnect(false, "FindPhone");
                    // Example: devices with pins 1a2b3c4d and 5e6f7a8b give the key
                    // 1a2b3c4d5e6f7a8b; if SetIgnoreList stored that same string, no event is
                    // raised. Because the key depends on list order, the same devices found in a
                    // different order count as a new set.
                    if (buildphonelist(FoundPhones) == foundphonelist)
                    {
                        //the user already cancelled the choice for this same set of phones
                        return;
                    }

                    MultiplePhonesFound(this, new MultiplePhonesEventArgs(FoundPhones));
                    return;

                }

                if ((tmpphone == null) && (ConnectedPhone == null))
                {
                    return;
                }

                //no phones found while it was logged in
                if ((tmpphone == null) && (!(ConnectedPhone == null)))
                {
                    Disconnect("FindPhone");
                }
                else if ((tmpphone != null) && (!(tmpphone.Equals(ConnectedPhone))))
                {
                    // A new or changed device is stored in ConnectedPhone before login, because
                    // Devicelogin and every request helper address the device through that field.
                    // If the same address is already connected, nothing is done.
                    DebugPrint("FindPhone Attempt Login " + tmpphone.ToString());
                    ConnectedPhone = tmpphone;
                    Devicelogin("");
                }
            }
            catch
            {
            }
            finally
            {
                // Only the owner clears the flag, so a caller that was turned away cannot release
                // a search that is still running.
                if (lockowner)
                    findphonelock = false;
            }
        }
        /// <summary>
        /// Records a set of devices the user declined to choose from, so later searches that find
        /// the same set do not raise MultiplePhonesFound again.
        /// </summary>
        public void SetIgnoreList(List<FoundPhone> phones)
        {
            foundphonelist = buildphonelist(phones);
        }
        /// <summary>
        /// Joins the pins in list order with no separator; an empty list gives an empty string.
        /// </summary>
        public static string buildphonelist(List<FoundPhone> phones)
        {
            string tmppins = "";
            foreach (FoundPhone fp in phones)
            {
                tmppins += fp._pin;
            }
            return tmppins;
        }


        /// <summary>
        /// CallerMemberName fills memberName with the calling method's name, for example FindPhone,
        /// which ends up in the debug log.
        /// </summary>
        public void Disconnect([CallerMemberName] string memberName = "")
        {
            Disconnect(true, memberName);
        }

        /// <summary>
        /// Clears the session: address, flags, property text, SMB credentials and paths. It also
        /// replaces the cookie container, so later requests start without the old session. smbpaths
        /// must already exist, which Start ensures.
        /// </summary>
        public void Disconnect(bool RaiseEvent, [CallerMemberName] string memberName = "")
        {

            DebugPrint("Disconnect Event from " + memberName);

            ConnectedPhone = null;
            isdeviceloggedin = false;
            ispwrequired = false;
            ConnectedTime = new DateTime(2199, 01, 01);
            isdeviceconnected = false;

            cookies = new CookieContainer();
            DeviceProperties = "";
            DeviceBackupList = "";

            ostype = "";
            radiotype = "";
            bbid = "";
            ecoid = "";
            smbuser = "";
            smbpass = "";

            smbpaths.Clear();



            // FindPhone passes false when it is about to raise MultiplePhonesFound instead.
            if (RaiseEvent)
            {
                Disconnected(this, EventArgs.Empty);
            }

        }
        /// <summary>
        /// Goes through the network interfaces and derives one candidate device address from each
        /// qualifying IPv4 address. Off Mono, an interface qualifies only if its description
        /// contains a fixed vendor string and neither Virtual nor Tether, and an address only if
        /// its mask equals IPTEST. On Mono both filters are skipped, but the first-byte and IPv4
        /// checks still apply. Returns null rather than an empty list when nothing is found or an
        /// exception occurs.
        /// </summary>
        public List<FoundPhone> GetPhoneIP()
        {
            try
            {
                DebugPrint("GetPhoneIP Start");
                //use as ip mask
                IPAddress IPTEST = IPAddress.Parse("255.255.255.252");
                List<FoundPhone> foundphones = new List<FoundPhone>();
                DebugPrint("GetPhoneIP - searching interfaces");
                foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces())
                {
                    if ((IsRunningOnMono()) || ((ni.Description.Contains("BlackBerry")) && (!(ni.Description.Contains("Virtual"))) && (!(ni.Description.Contains("Tether")))))
                    {
                        DebugPrint("GetPhoneIP BB Net found");

                        foreach (UnicastIPAddressInformation ip in ni.GetIPProperties().UnicastAddresses)
                        {
                            if ((IsRunningOnMono()) || (ip.IPv4Mask.Equals(IPTEST)))
                            {
                                byte[] ipb = ip.Address.GetAddressBytes();
                                // Keeps only IPv4 addresses whose first byte is 169; any other
                                // address is logged and skipped.
                                if ((ipb[0] != 169) || (ip.Address.AddressFamily != AddressFamily.InterNetwork))
                                {
                                    DebugPrint("Skipping " + ip.Address.ToString());
                                    continue;
                                }

                                //the phone sits one address below the own interface address
                                ipb[3] -= 1;
                                // Example: an interface address ending in 2 gives a candidate
                                // ending in 1. The byte subtraction wraps, so an address ending in
                                // 0 would give 255.
                                IPAddress tmpIP = new IPAddress(ipb);

                                // While a real device is connected, only its own address is
                                // recognised, and it is returned at once without probing. Other
                                // candidates are neither probed nor added, so a session never
                                // picks up a second device.
                                if ((ConnectedPhone != null) && (!(ConnectedPhone.Equals(DummyPhone))))
                                {
                                    if (tmpIP.Equals(ConnectedPhone))
                                    {
                                        DebugPrint("GetPhoneIP still connected, clearing found found list");
                                        foundphones.Clear();
                                        foundphones.Add(new FoundPhone(DevicePin, DeviceModel, tmpIP));
                                        return foundphones;
                                    }
                                }
                                else
                                {
                                    DebugPrint("GetPhoneIP testing " + tmpIP.ToString());
                                    // Connect fills DevicePin and DeviceModel as a side effect,
                                    // and the FoundPhone entry copies them. This works only
                                    // because candidates are probed one at a time.
                                    if (Connect(tmpIP))
                                    {
                                        foundphones.Add(new FoundPhone(DevicePin, DeviceModel, tmpIP));
                                    }
                                }

                            }

                        }
                    }
                }
                if (foundphones.Count > 0)
                {
                    return foundphones;
                }
            }
            catch (Exception ex)
            {
                DebugPrint("FindIP Exception - " + ex.Message);
            }
            return null;
        }
        /// <summary>
        /// Fetches the discovery document over plain HTTP with a 5-second timeout and accepts the
        /// address only if the reply contains the expected root element name. When the reply also
        /// has DeviceCharacteristics, each child is copied into a Device* field. The first missing
        /// element throws inside the try and leaves that field and all later ones at their old
        /// values. Any reply carrying the root name returns true, even one without device details.
        /// </summary>
        public bool Connect(IPAddress tmpIP)
        {
            if (tmpIP.Equals(DummyPhone))
            {
                return false;
            }
            DebugPrint("Connect Start");
            string result = GetDeviceInfo(tmpIP, 5000);
            if (result == null)
            {
                return false;
            }

            if (!(result.Contains("RimTabletResponse")))
            {
                DebugPrint(result);
                return false;
            }


            if (result.Contains("DeviceCharacteristics"))
            {
                XmlDocument docf = new XmlDocument();
                docf.LoadXml(result);
                try
                {
                    XmlNodeList itemnodes = docf.SelectNodes("/RimTabletResponse/DeviceCharacteristics");
                    XmlNode itemnode = itemnodes[0];
                    // Example: BbPin 305419896 gives DeviceNumericPin 305419896 and DevicePin
                    // "12345678", and 255 gives "000000ff" because x8 pads to eight digits. A
                    // value beyond UInt32 range throws here and skips every later field.
                    DeviceNumericPin = Convert.ToUInt32(itemnode["BbPin"].InnerText);
                    DevicePin = Convert.ToUInt64(itemnode["BbPin"].InnerText).ToString("x8");

                    DeviceModel = itemnode["ModelName"].InnerText;
                    DeviceBRMetrics = itemnode["BrMetrics"].InnerText;
                    DeviceGuid = itemnode["Guid"].InnerText;
                    DeviceIMEI = itemnode["IMEI"].InnerText;
                    // ECID is optional in the reply, so it is read only when that text appears
                    // somewhere in the response.
                    if (result.Contains("ECID"))
                    {
                        DeviceECID = itemnode["ECID"].InnerText;
                    }
                    DeviceVendorId = itemnode["VendorId"].InnerText;
                    DeviceOsType = itemnode["OsType"].InnerText;
                    DeviceScreenWidth = itemnode["ScreenWidth"].InnerText;
                    DeviceScreenHeight = itemnode["ScreenHeight"].InnerText;
                    DeviceSystemMachine = itemnode["SystemMachine"].InnerText;
                    DeviceSystemVersion = itemnode["SystemVersion"].InnerText;
                    DeviceSystemRelease = itemnode["SystemRelease"].InnerText;
                    DeviceOobeCompleted = itemnode["OobeCompleted"].InnerText;
                    DevicePlatformVersion = itemnode["PlatformVersion"].InnerText;
                    DevicePower = itemnode["Power"].InnerText;
                    DevicePerimeter = itemnode["Perimeter"].InnerText;
                    DeviceSDCard = itemnode["SDCard"].InnerText;
                    DeviceSIMCard = itemnode["SIMCard"].InnerText;
                    DeviceMinSupportedProtocolVersion = itemnode["MinSupportedProtocolVersion"].InnerText;
                    DeviceMaxSupportedProtocolVersion = itemnode["MaxSupportedProtocolVersion"].InnerText;
                    DeviceMuxVersion = itemnode["MuxVersion"].InnerText;
                }
                catch
                {
                }

                // == on IPAddress compares references. Connected is therefore raised and the flags
                // reset unless this exact instance is already ConnectedPhone. In the FindPhone
                // paths, ConnectedPhone is assigned only after Connect returns.
                if (!(tmpIP == ConnectedPhone))
                {
                    isdeviceconnected = true;
                    isdeviceloggedin = false;
                    ConnectedTime = DateTime.Now;
                    Connected(this, EventArgs.Empty);
                }
                DebugPrint("Connect End");
            }

            return true;
        }

        /// <summary>
        /// Answers a login challenge. The password, as ISO-8859-1 bytes, is hashed with hashv2
        /// using the hex-decoded salt. The challenge bytes are then placed in front of that digest
        /// and the whole is hashed again with the same salt and iteration count. The final 64-byte
        /// SHA-512 value is returned as 128 uppercase hex digits, with the dashes from
        /// BitConverter.ToString removed.
        /// </summary>
        public static string GetPWResponse(string challengeQ, string saltstring, int iterations, string pw)
        {
            byte[] pass = System.Text.Encoding.GetEncoding("ISO-8859-1").GetBytes(challengeQ);
            byte[] salt = StringToByteArray(saltstring);
            byte[] pw1 = System.Text.Encoding.GetEncoding("ISO-8859-1").GetBytes(pw);

            pw1 = hashv2(pw1, salt, iterations);
            pw1 = hashv2(CombineByteArrays(pass, pw1), salt, iterations);
            return (BitConverter.ToString(pw1).Replace("-", ""));
        }
        /// <summary>
        /// Runs the login exchange with ConnectedPhone. An empty PW is the first try: if the device
        /// asks for a password, the retry count is recorded, Connected and LogInFailed are raised,
        /// and false is returned so a caller can retry with a password. A Success reply leads to
        /// GetDeviceProperties, and only if that works are Connected and LoggedIn raised and true
        /// returned; otherwise the device is disconnected. Any exception ends with false.
        /// </summary>
        public bool Devicelogin(string PW)
        {
            isdeviceloggedin = false;

            // Connect must have succeeded first, since it is what sets isdeviceconnected.
            if (!isdeviceconnected)
            {
                return false;
            }

            try
            {
                DebugPrint("Login Start " + ConnectedPhone.ToString());
                string response = "";
                //clear any old session cookies first
                cookies = new CookieContainer();
                // Up to five tries, each with a 5-second timeout. The requested version is the
                // device's maximum capped at 3: a maximum of 5 sends 3, a maximum of 2 sends 2. If
                // all five tries return null, the Contains call below throws and the outer catch
                // returns false.
                for (int x = 0; x <= 4; x++)
                {
                    response = GetStringFromDevice(String.Format("login.cgi?samba_query=1&request_version={0}", Math.Min(Convert.ToInt32(DeviceMaxSupportedProtocolVersion), 3)), 5000);
                    if (!String.IsNullOrEmpty(response))
                    {
                        break;
                    }
                }

                DebugPrint("Login Response");
                if (response.Contains("PasswdChallenge"))
                {
                    // With a password, the challenge is answered here and the reply then falls
                    // through to the Success check below.
                    if (!String.IsNullOrEmpty(PW))
                    {
                        XmlDocument docl = new XmlDocument();
                        docl.LoadXml(response);
                        try
                        {
                            XmlNodeList itemnodes = docl.SelectNodes("/RimTabletResponse/AuthChallenge");

                            XmlNode itemnode = itemnodes[0];
                            string qr = itemnode["Challenge"].InnerText;
                            string salt = itemnode["Salt"].InnerText;
                            int iterations = Convert.ToInt32(itemnode["ICount"].InnerText);

                            // Returns false without sending an answer when the device reports
                            // fewer than one retry left.
                            if (Convert.ToInt32(itemnode["RetriesRemaining"].InnerText) < 1)
                            {
                                return false;
                            }
                            qr = GetPWResponse(qr, salt, iterations, PW);
                            // If anything in this block throws, response still holds the challenge
                            // text and the auth-needed branch below handles it.
                            response = GetStringFromDevice("login.cgi?challenge_data=" + qr + String.Format("&request_version={0}", Math.Min(Convert.ToInt32(DeviceMaxSupportedProtocolVersion), 3)));

                        }
                        catch
                        {

                        }
                    }
                    else
                    {


                        // No password given yet: the device is reported as connected but locked,
                        // and RetriesRemaining is kept as text for display.
                        XmlDocument doc = new XmlDocument();
                        doc.LoadXml(response);
                        XmlNodeList itemnodes = doc.SelectNodes("/RimTabletResponse/AuthChallenge");

                        XmlNode itemnode = itemnodes[0];
                        ispwrequired = true;
                        pwattemptsremaining = itemnode["RetriesRemaining"].InnerText;
                        isdeviceconnected = true;
                        isdeviceloggedin = false;
                        ConnectedTime = DateTime.Now;
                        Connected(this, EventArgs.Empty);
                        LogInFailed(this, new MessageEventArgs(""));
                        return false;
                    }
                }
                if (response.Contains(">Success<"))
                {
                    // A Disconnect on another thread during the exchange nulls ConnectedPhone, and
                    // the login is then abandoned.
                    if (ConnectedPhone == null)
                    {
                        DebugPrint("Login Success, but disconnected");
                        return false;
                    }
                    DebugPrint("Login Success");
                    isdeviceloggedin = true;
                    isdeviceconnected = true;
                    {
                        DebugPrint("Login GetDeviceProperties");
                        // The login counts only once the property document loads. If it fails,
                        // Disconnect raises Disconnected and the method returns false at its end.
                        if (GetDeviceProperties())
                        {
                            ConnectedTime = DateTime.Now;
                            DebugPrint("Login Complete");
                            Connected(this, EventArgs.Empty);
                            LoggedIn(this, EventArgs.Empty);
                            return true;
                        }
                        else
                        {
                            Disconnect("Devicelogin");
                        }
                    }
                }
                else
                {
                    DebugPrint("Login Auth Needed");
                    XmlDocument doc = new XmlDocument();
                    // Tags are lowercased first so the lookup works whatever capitalisation the
                    // device uses; RetriesRemaining is then found as retriesremaining.
                    doc.LoadXml(LowerCaseTags(response));
                    XmlNodeList itemnodes = doc.SelectNodes("/rimtabletresponse/auth");
                    XmlNode itemnode = itemnodes[0];
                    ispwrequired = true;
                    try
                    {
                        pwattemptsremaining = itemnode["retriesremaining"].InnerText;
                    }
                    catch
                    {
                        pwattemptsremaining = "unknown";
                    }
                    LogInFailed(this, new MessageEventArgs(""));
                    return false;
                }


            }
            catch
            {
                return false;
            }
            return false;

        }
        /// <summary>
        /// Loads the dynamic properties document and copies its sections into fields. Each section
        /// has its own try, so a missing section leaves only its own fields unchanged. Returns
        /// false only when the request yields nothing or an error status; text that is not valid
        /// XML throws out of LoadXml to the caller. It also derives CurrentSoftware, ostype and
        /// radiotype from the raw text.
        /// </summary>
        public bool GetDeviceProperties()
        {
            string result = "";
            try
            {
                result = GetStringFromDevice("dynamicProperties.cgi");
            }
            catch
            {
            }
            if (string.IsNullOrEmpty(result) || result.Contains("<Status>Error"))
            {
                return false;
            }

            // LoadXml rejects whitespace ahead of an XML declaration, so the text is trimmed
            // first. DeviceProperties keeps this trimmed form, which the regex checks below
            // search.
            result = result.Trim();

            DeviceProperties = result;
            XmlDocument docg = new XmlDocument();
            docg.LoadXml(result);
            try
            {
                XmlNodeList itemnodes = docg.SelectNodes("/RimTabletResponse/DynamicProperties/DeviceSoftware");
                XmlNode itemnode = itemnodes[0];
                try
                {
                    backuprev = Convert.ToInt32(itemnode["BackupCapability"].InnerText);
                }
                catch
                {
                    // A missing or unparsable BackupCapability is treated as level 2, which turns
                    // on the rev2 backup options.
                    backuprev = 2;
                }

                DeviceDisplayLocale = itemnode["DisplayLocale"].InnerText;
                DeviceLegalLocale = itemnode["LegalLocale"].InnerText;
            }
            catch
            {
            }

            try
            {

                XmlNodeList itemnodes2 = docg.SelectNodes("/RimTabletResponse/DynamicProperties/Perimeters/PersonalPerimeter");
                XmlNode itemnode2 = itemnodes2[0];
                bbid = itemnode2["Bbid"].InnerText;
                ecoid = itemnode2["Ecoid"].InnerText;
            }
            catch
            {
            }

            try
            {

                XmlNodeList itemnodes3 = docg.SelectNodes("/RimTabletResponse/DynamicProperties/Radio");
                XmlNode itemnode3 = itemnodes3[0];
                DeviceRadioVersion = itemnode3["RadioVersion"].InnerText;
            }
            catch
            {
            }

            try
            {

                XmlNodeList itemnodes4 = docg.SelectNodes("/RimTabletResponse/DynamicProperties/Radio/Sims/Sim");
                XmlNode itemnode4 = itemnodes4[0];
                DeviceIMSI = itemnode4["Imsi"].InnerText;
                DeviceICCID = itemnode4["Iccid"].InnerText;
                DeviceHomeNPC = itemnode4["HomeNpc"].InnerText;
            }
            catch
            {
            }
            try
            {

                XmlNodeList itemnodes5 = docg.SelectNodes("/RimTabletResponse/DynamicProperties/DeviceInformation");
                XmlNode itemnode5 = itemnodes5[0];
                DeviceSCID = itemnode5["Scid"].InnerText;
            }
            catch
            {
            }
            try
            {
                XmlNodeList itemnodes6 = docg.SelectNodes("/RimTabletResponse/DynamicProperties/DeviceHardware");
                XmlNode itemnode6 = itemnodes6[0];
                DeviceHardwareID = itemnode6["HardwareID"].InnerText;
            }
            catch
            {
            }
            try
            {
                XmlNodeList itemnodes6 = docg.SelectNodes("/RimTabletResponse/DynamicProperties/DeviceStatus");
                XmlNode itemnode6 = itemnodes6[0];
                DeviceBoardSerialNumber = itemnode6["BoardSerialNumber"].InnerText;
            }
            catch
            {
            }

            try
            {
                string strtmp = "";
                XmlNodeList itemnodesf = docg.SelectNodes("/RimTabletResponse/DynamicProperties/Applications/Application");
                foreach (XmlNode mynode in itemnodesf)
                {
                    // Each application becomes one package element by filling in the placeholders.
                    // Type service becomes system:service, while application stays as is. Packages
                    // whose id starts with andr are left out. Any missing child element aborts the
                    // whole list and leaves CurrentSoftware empty.
                    string tmpl = "<package id=\"**PID**\" name=\"**NAME**\" type=\"**TYPE**\">\r\n" + "\t\t\t<version id=\"**VID**\">**V**</version>\r\n" + "\t\t\t<checkSum>**CSUM**</checkSum></package>";

                    tmpl = tmpl.Replace("**PID**", mynode["PackageId"].InnerText);
                    tmpl = tmpl.Replace("**NAME**", mynode["Name"].InnerText);
                    string mt = mynode["Type"].InnerText;
                    if (!(mt == "application"))
                    {
                        mt = "system:" + mt;
                    }
                    tmpl = tmpl.Replace("**TYPE**", mt);
                    tmpl = tmpl.Replace("**VID**", mynode["PackageVersionId"].InnerText);
                    tmpl = tmpl.Replace("**V**", mynode["PackageVersion"].InnerText);
                    tmpl = tmpl.Replace("**CSUM**", mynode["Fingerprint"].InnerText);
                    if (!(mynode["PackageId"].InnerText.StartsWith("andr")))
                    {
                        strtmp += tmpl;
                    }

                }
                CurrentSoftware = "<currentSoftware>" + strtmp + "</currentSoftware>";
            }
            catch
            {
                CurrentSoftware = "";
            }



            try
            {
                // The checks run in order: the factory marker wins, then qc8974, then the captured
                // name. The lazy group stops at the first dot or slash, so qcfm.os.alpha.beta
                // yields alpha.
                Regex rx = new Regex("qcfm\\.os\\.(.*?)[./]");
                Match m = rx.Match(DeviceProperties);
                if ((DeviceProperties.Contains("qcfm.os.factory")))
                {
                    ostype = "winchester";
                }
                else if (DeviceProperties.Contains("qc8974"))
                {
                    ostype = "qc8974";
                }
                else if (m.Success)
                {

                    ostype = m.Groups[1].Value.ToString();
                }
                else
                {
                    ostype = "unknown";
                }
            }
            catch (Exception ex)
            {
                DebugPrint("DeviceProperties regex errors os " + ex.Message);
            }

            try
            {
                // Captures everything after qcfm.radio. up to the next <; for example,
                // qcfm.radio.xyz</x> yields xyz.
                Regex rx = new Regex("qcfm\\.radio\\.(.*?)<");
                Match m = rx.Match(DeviceProperties);

                if (m.Success)
                {

                    radiotype = m.Groups[1].Value.ToString();
                }
                else
                {
                    radiotype = "unknown";
                }
            }
            catch (Exception ex)
            {
                DebugPrint("DeviceProperties regex errors radio " + ex.Message);
                radiotype = "unknown";
            }

            return true;
        }
        /// <summary>
        /// Fetches the device's backup list into DeviceBackupList with a two-minute timeout.
        /// Returns false when not logged in or when an exception escapes. GetStringFromDevice
        /// reports failure as null rather than throwing, so a true result can still leave
        /// DeviceBackupList null.
        /// </summary>
        public bool GetBackupInfo()
        {
            DeviceBackupList = "";
            if (!isdeviceloggedin)
            {
                return false;
            }
            try
            {
                DeviceBackupList = GetStringFromDevice("backup.cgi?query=list" + (backuprev > 1 ? "&opt=rev2" : ""), 120000);


                return true;
            }
            catch
            {
            }
            return false;

        }
        /// <summary>
        /// Backs up every selected item into archive on a pool thread. It starts a session for the
        /// distinct selected categories, polls until the device reports Ready, downloads each
        /// selected item into its own Archive/ entry and confirms it, and finally reports overall
        /// success. The outcome goes to backuprestoreresult, not to the returned task, and
        /// currentbackup names the item in progress. Any failure or exception leaves the result
        /// false.
        /// </summary>
        public async Task StartBackup(ZipArchive archive)
        {
            currentbackup = "";
            await Task.Run(() =>
            {
                backuprestoreresult = false;
                if (!isdeviceloggedin)
                {
                    return;
                }
                List<string> catlist = new List<string>();

                // Each category is collected once, in key order. For example, two items in app and
                // one in settings give mode=app_settings.
                foreach (BackupDetail detail in BackupRestoreDetails.Values)
                {
                    if ((detail.selected) && (!(catlist.Contains(detail.category))))
                    {
                        catlist.Add(detail.category);
                    }
                }

                if (catlist.Count == 0)
                {
                    return;
                }
                try
                {
                    string result;
                    result = PostDevice("backup.cgi?mode=" + String.Join("_", catlist.ToArray()) + (backuprev > 1 ? "&opt=rev2" : ""), "");
                    if (!(result.Contains("<Status>Success</Status>")))
                    {
                        DebugPrint("Backup could not start " + result);
                        backuprestoreresult = false;
                        return;
                    }
                    // Polls with no delay until the device is Ready. An empty reply, or any reply
                    // that mentions Error, ends the backup.
                    do
                    {
                        result = PostDevice("backup.cgi?query=activity", "");
                        if (string.IsNullOrEmpty(result) || result.Contains("Error"))
                        {
                            DebugPrint("Backup could not start " + result);
                            backuprestoreresult = false;
                            return;
                        }
                    } while (!(result.Contains("Status>Ready")));
                    foreach (BackupDetail detail in BackupRestoreDetails.Values)
                    {
                        if (detail.selected)
                        {
                            // Repeats the download while the device answers with a text status
                            // containing Success instead of file data. PostDeviceGetFile returns
                            // FILE only after the body has been written to the zip entry.
                            do
                            {

                                currentbackup = detail.name;
                                result = PostDeviceGetFile("backup.cgi?type=" + detail.category + ((backuprev > 1) ? "&opt=rev2" + (detail.backupquery != null ? detail.backupquery : "") : ""), "", archive, "Archive/" + detail.filename, detail);
                                if (result != "FILE" && !result.Contains("Success"))
                                {
                                    backuprestoreresult = false;
                                    return;
                                }
                            } while (result != "FILE");
                            // Each item must be confirmed on its own before the next one starts.
                            result = PostDevice("backup.cgi?action=backup", "");
                            if (!(result.Contains("Success")))
                            {
                                DebugPrint("Backup not successful " + detail.filename + result);
                                backuprestoreresult = false;
                                return;
                            }
                        }
                    }
                    // The closing status call tells the device the whole session finished; the
                    // result is true only if the device also answers Success.
                    result = PostDevice("backup.cgi?status=success", "");
                    if (!(result.Contains("Success")))
                    {
                        DebugPrint("Backup not successful " + result);
                        backuprestoreresult = false;
                        return;
                    }
                    backuprestoreresult = true;
                }
                catch
                {
                    backuprestoreresult = false;
                }


            });
        }
        /// <summary>
        /// Works like StartBackup in reverse. It announces the categories and restoresize, expects
        /// Ready, then streams each selected item's Archive/ entry to the device with its size,
        /// stopping at the first reply without Success. The outcome goes to backuprestoreresult. A
        /// missing zip entry throws and is caught as a failure.
        /// </summary>
        public async Task StartRestore(ZipArchive archive, long restoresize)
        {

            currentbackup = "";
            await Task.Run(() =>
            {
                backuprestoreresult = false;
                if (!isdeviceloggedin)
                {
                    return;
                }
                List<string> catlist = new List<string>();
                foreach (BackupDetail detail in BackupRestoreDetails.Values)
                {
                    if (detail.selected && !(catlist.Contains(detail.category)))
                    {
                        catlist.Add(detail.category);
                    }
                }
                if (catlist.Count == 0)
                {
                    return;
                }
                string result;
                try
                {
                    result = PostDevice("backup.cgi?action=restore&mode=" + String.Join("_", catlist.ToArray()) + "&totalsize=" + restoresize.ToString() + ((backuprev > 1) ? "&opt=rev2" : ""), "");
                    if (!(result.Contains("<Status>Ready</Status>")))
                    {
                        DebugPrint("Restore could not start " + result);
                        backuprestoreresult = false;
                        return;
                    }

                    foreach (BackupDetail detail in BackupRestoreDetails.Values)
                    {
                        if ((detail.selected))
                        {

                            using (Stream s = archive.GetEntry("Archive/" + detail.filename).Open())
                            {
                                currentbackup = detail.name;
                                // The entry's uncompressed Length sets both the size parameter and
                                // the Content-Length, so the stream must deliver exactly that many
                                // bytes.
                                detail.longbytesize = archive.GetEntry("Archive/" + detail.filename).Length;
                                result = PostStreamDevice("backup.cgi?action=restore&type=" + detail.category + "&size=" + detail.longbytesize.ToString() + ((backuprev > 1) ? "&opt=rev2" + (detail.backupquery != null ? detail.backupquery : "") : ""), s, detail.longbytesize, detail);
                            }
                            if (!(result.Contains("Success")))
                            {

                                backuprestoreresult = false;
                                DebugPrint("Restore PostStreamError " + result);
                                return;
                            }

                        }
                    }
                    result = PostDevice("backup.cgi?status=success", "");
                    if (!(result.Contains("Success")))
                    {
                        DebugPrint("Backup not successful " + result);
                        backuprestoreresult = false;
                        return;
                    }
                    backuprestoreresult = true;
                }
                catch
                {
                    backuprestoreresult = false;
                }
            });
        }

        /// <summary>
        /// Installs the given files through the update endpoint on a pool thread and rethrows any
        /// failure to the awaiting caller. Each file's progress comes in two halves: PostFileDevice
        /// reports 0–50% while uploading, and the device's own progress fills 50–100% while it
        /// installs. The final Done event follows only if every file succeeded.
        /// </summary>
        public async Task installbars(List<ListItem> filestoinstall, string updatemode, long totalsize)
        {
            InstallStartTime = DateTime.Now;

            Action FileSender = delegate ()
            {
                long completedbytes = 0;
                DebugPrint("Install Start Phone = " + (ConnectedPhone == null ? "null" : ConnectedPhone.ToString()));

                // Requires a finished login and a real device address; otherwise the task fails
                // with a message asking the user to log in first.
                if (isdeviceloggedin && ConnectedPhone != null && !ConnectedPhone.Equals(DummyPhone))
                {
                    if (filestoinstall.Count == 0)
                    {
                        throw (new Exception("No files to install"));
                    }

                    string result = "";
                    StringBuilder sb = new StringBuilder();
                    sb.Append("mode=" + HttpUtility.UrlEncode(updatemode) + "&");
                    // Progress events compare bytes done against totalsize, so it is expected to
                    // be the sum of all the file sizes.
                    sb.Append("size=" + HttpUtility.UrlEncode(totalsize.ToString()));

                    result = PostDevice("update.cgi?" + sb.ToString(), "");
                    if (String.IsNullOrEmpty(result))
                    {
                        DebugPrint("Empty Response to updatestart");
                    }
                    XmlDocument doc = new XmlDocument();
                    XmlNode node = null;
                    XmlNodeList nodelist = null;
                    // Both UpdateStart and Ready must appear. A noauth reply means the session is
                    // gone: the device is disconnected and the device's error text is passed on in
                    // the exception.
                    if (!(result.Contains("UpdateStart")) || !(result.Contains("Ready")))
                    {
                        if (result.Contains("noauth: "))
                        {
                            doc.LoadXml(result);
                            Disconnect("installbars");
                            try
                            {
                                nodelist = doc.SelectNodes("/RimTabletResponse/UpdateStart/Error/ErrorDescription");
                            }
                            catch (Exception ex)
                            {
                                throw (new Exception("Re-log in to your phone " + ex.Message));
                            }

                            throw new Exception("Re-log in to your phone" + Environment.NewLine + nodelist[0].InnerText);
                        }
                        throw new Exception("Error - unexpected response from UpdateStart, may be on a BES where policy prohibits installation " + Environment.NewLine + result);
                    }

                    int filenum = 1;

                    foreach (ListItem fn in filestoinstall)
                    {
                        //uplaod a file at a time
                        sb = new StringBuilder();
                        // Files of type radio are sent as radio; every other type is sent as bar.
                        sb.Append("type=" + HttpUtility.UrlEncode((fn.FileType == "radio" ? "radio" : "bar")));
                        result = PostFileDevice("update.cgi?" + sb.ToString(), fn, totalsize, completedbytes);

                        if (!result.Contains("UpdateSend") || !result.Contains("<Status>Success</Status>"))
                        {
                            throw new Exception("Unexpected response " + Environment.NewLine + result);
                        }

                        // Polls with no delay until the status leaves InProgress.
                        while (true)
                        {
                            result = PostDevice("update.cgi", "");
                            doc.LoadXml(result);
                            try
                            {
                                nodelist = doc.SelectNodes("/RimTabletResponse/UpdateProgress");
                                node = nodelist[0];
                            }
                            catch (Exception ex)
                            {
                                throw ex;
                            }
                            if (node["Status"].InnerText == "InProgress")
                            {
                                // Example: device progress 40 becomes 40/2+50 = 70%, and the byte
                                // estimate is completedbytes plus 70% of this file's size.
                                int progress1 = (Convert.ToInt32(node["Progress"].InnerText) / 2) + 50;
                                InstallProgress(this, new ProgressEventArgs(fn.FileName, progress1, fn.filesize, totalsize, (completedbytes + (Int64)(fn.filesize * ((float)progress1 / 100))), InstallStartTime));
                                continue;
                            }
                            else
                            {
                                break;
                            }

                        }
                        // Success adds the whole file to completedbytes, so the next file's
                        // progress starts from there. Error throws with the device's description,
                        // and any other status throws as unexpected.
                        if (node["Status"].InnerText == "Success")
                        {
                            completedbytes += fn.filesize;
                            PhoneMessage(this, new MessageEventArgs("Success - " + fn.FileName));
                            InstallProgress(this, new ProgressEventArgs(fn.FileName, 100, fn.filesize, totalsize, completedbytes, InstallStartTime));
                        }
                        else
                        {
                            if (node["Status"].InnerText == "Error")
                            {
                                nodelist = doc.SelectNodes("/RimTabletResponse/UpdateProgress/Error");
                                node = nodelist[0];
                                string statusresult = GetStringFromDevice("update.cgi");
                                PhoneMessage(this, new MessageEventArgs(" Error in " + fn.FileName + " " + node["ErrorDescription"].InnerText));
                                throw new Exception("Error in " + fn.FileName + " " + node["ErrorDescription"].InnerText);
                            }
                            else
                            {
                                DebugPrint(result);
                                throw new Exception("UpdateStatus Unexpected response");
                            }
                        }



                        filenum += 1;
                    }
                    // The closing progress event and status call are best effort; failures here
                    // are ignored.
                    try
                    {
                        InstallProgress(this, new ProgressEventArgs("Finishing Install", 50, 100, 100, 99, InstallStartTime));
                        result = PostDevice("update.cgi?status=success", "");
                    }
                    catch
                    {
                    }
                }
                else
                {
                    throw (new Exception("Must log into phone before installing"));

                }

                return;
            };
            try
            {
                await Task.Run(FileSender);
                InstallProgress(this, new ProgressEventArgs("Done", 100, 100, 100, 100, InstallStartTime));
            }
            catch (Exception e)
            {
                throw (e);
            }
            finally
            {

            }

        }
        /// <summary>
        /// Removes apps by package id on a pool thread. It opens an app-mode update session,
        /// requests each deletion and polls until the device reports success or stops reporting
        /// InProgress, then closes the session. Nothing happens when not logged in, and an empty
        /// list throws. A null reply from GetStringFromDevice makes Contains throw into the
        /// returned task.
        /// </summary>
        public async Task deleteapps(List<ListItem> filestoinstall)
        {
            await Task.Run(() =>
            {
                if (isdeviceloggedin)
                {

                    if (filestoinstall.Count == 0)
                    {
                        throw (new Exception("No apps to delete"));
                    }

                    string result = "";
                    StringBuilder sb = new StringBuilder();
                    sb = new StringBuilder();
                    sb.Append("mode=app&size=0");
                    result = GetStringFromDevice("update.cgi?" + sb.ToString());


                    int filenum = 1;
                    foreach (ListItem fn in filestoinstall)
                    {
                        // DeleteProgress carries the 1-based position and the total, for example 2
                        // of 5.
                        DeleteProgress(this, new DeleteEventArgs(filenum, filestoinstall.Count));

                        sb = new StringBuilder();
                        sb.Append("type=bar&");
                        sb.Append("packageid=" + HttpUtility.UrlEncode(fn.packageid.ToString()));

                        result = GetStringFromDevice("update.cgi?" + sb.ToString());

                        // The loop ends either on a DeleteProgress success or on the first poll
                        // that no longer reports InProgress, so a device error also moves on to
                        // the next app.
                        while (!result.Contains("DeleteProgress") || !result.Contains("<Status>Success</Status>"))
                        {
                            result = GetStringFromDevice("update.cgi");
                            if (!result.Contains("<Status>InProgress</Status>"))
                            {
                                break;
                            }
                        }
                        filenum += 1;
                    }

                     

                    sb = new StringBuilder();
                    sb.Append("type=bar&");
                    sb.Append("status=success");

                    result = GetStringFromDevice("update.cgi?" + sb.ToString());
                    DebugPrint("success");
                }
            });
        }


        /// <summary>
        /// Plain HTTP GET of the discovery document, used before any login, so no certificate
        /// handling is involved. Returns the body, or null on any failure, including the timeout.
        /// </summary>
        public string GetDeviceInfo(IPAddress IPA, int timeout)
        {
            try
            {
                String format = String.Format("http://{0}/cgi-bin/discovery.cgi", IPA.ToString());
                HttpWebRequest webrequest = (HttpWebRequest)WebRequest.Create(format);
                webrequest.UserAgent = "QNXWebClient/1.0";
                webrequest.Proxy = null;
                // The caller's timeout bounds each probe, so a missing device costs at most that
                // long.
                webrequest.Timeout = timeout;
                webrequest.CookieContainer = cookies;
                webrequest.Method = "GET";
                DebugPrint(webrequest.RequestUri.ToString());
                HttpWebResponse webresponse = (HttpWebResponse)webrequest.GetResponse();
                string webResponseString = null;
                using (Stream response = webresponse.GetResponseStream())
                {
                    if (response != null)
                    {
                        using (StreamReader sr = new StreamReader(response))
                        {
                            webResponseString = sr.ReadToEnd();
                        }
                    }
                }

                DebugPrint(String.IsNullOrEmpty(webResponseString) ? "empty response" : webResponseString);
                return webResponseString;
            }
            catch (Exception ex)
            {
                DebugPrint(ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Uses a 10-second timeout.
        /// </summary>
        public string GetStringFromDevice(string url)
        {
            return (GetStringFromDevice(url, 10000));
        }
        /// <summary>
        /// HTTPS GET of cgi-bin/url on ConnectedPhone, carrying the session cookies. Returns the
        /// body, "" when there is no response stream, or null on any exception, including
        /// ConnectedPhone or cookies being null.
        /// </summary>
        public string GetStringFromDevice(string url, int timeout)
        {
            try
            {
                var r = (HttpWebRequest)WebRequest.Create(String.Format("https://{0}/cgi-bin/{1}", ConnectedPhone.ToString(), url));
                r.CookieContainer = cookies;
                r.UserAgent = "QNXWebClient/1.0";
                r.Proxy = null;
                r.KeepAlive = true;
                r.Timeout = timeout;
                foreach (Cookie c in r.CookieContainer.GetCookies(r.RequestUri))
                {
                    DebugPrint("Req Cookie " + c.Name + "    Domain: " + c.Domain + " Expiry " + c.Expires.ToString());
                }

                DebugPrint("GET");
                DebugPrint(r.RequestUri.ToString());

                using (HttpWebResponse resp = (HttpWebResponse)r.GetResponse())
                {

                    // Received cookies get an expiry 500 days ahead and are marked unexpired, then
                    // added to the shared container, so the session cookie keeps being sent
                    // whatever expiry the device set.
                    foreach (Cookie c in resp.Cookies)
                    {
                        DebugPrint("Cookie " + c.Name);
                        c.Expires = DateTime.Now.AddDays(500);
                        c.Expired = false;
                    }

                    if (resp.Cookies != null && resp.Cookies.Count > 0)
                    {
                        cookies.Add(resp.Cookies);
                    }
                    using (Stream strmr = resp.GetResponseStream())
                    {
                        if (strmr != null)
                        {
                            using (StreamReader stre = new StreamReader(strmr))
                            {
                                string txt = stre.ReadToEnd();
                                DebugPrint(txt);
                                return txt;
                            }
                        }
                        r.Abort();
                        return "";
                    }
                }


            }
            catch (Exception ex)
            {
                DebugPrint("GetStringFromDevice Error " + ex.Message);
            }
            return null;
        }
        /// <summary>
        /// Form POST of data with a two-minute timeout. Returns "" when no device is set or there
        /// is no response stream, and null on any exception; callers that call Contains on the
        /// result therefore turn a failure into an exception.
        /// </summary>
        public string PostDevice(string url, string data)
        {
            if (ConnectedPhone == null)
            {
                return "";
            }

            try
            {
                var r = (HttpWebRequest)WebRequest.Create(String.Format("https://{0}/cgi-bin/{1}", ConnectedPhone.ToString(), url));
                r.CookieContainer = cookies;
                r.UserAgent = "QNXWebClient/1.0";

                r.Method = "POST";
                r.ContentType = "application/x-www-form-urlencoded";
                // The content length is the character count, which matches the byte count only
                // because the body is encoded as ASCII.
                r.ContentLength = data.Length;
                r.Timeout = 120000;
                r.Proxy = null;


                foreach (Cookie c in r.CookieContainer.GetCookies(r.RequestUri))
                {
                    DebugPrint("Req Cookie " + c.Name + "    Domain: " + c.Domain + " Expiry " + c.Expires.ToString());
                }
                DebugPrint("POST " + url);
                DebugPrint(r.RequestUri.ToString());
                DebugPrint(data);

                using (Stream dataStream = r.GetRequestStream())
                {
                    byte[] bytes = System.Text.Encoding.ASCII.GetBytes(data);
                    dataStream.Write(bytes, 0, bytes.Length);
                }
                using (HttpWebResponse resp = (HttpWebResponse)r.GetResponse())
                {
                    foreach (Cookie c in resp.Cookies)
                    {
                        c.Expires = DateTime.Now.AddDays(500);
                        c.Expired = false;
                        DebugPrint("Cookie " + c.Name);
                    }


                    using (Stream strmr = resp.GetResponseStream())
                    {
                        string txt;
                        if (strmr != null)
                        {

                            using (StreamReader stre = new StreamReader(strmr))
                            {
                                txt = stre.ReadToEnd();
                                DebugPrint(txt);
                                r.Abort();
                                return txt;
                            }
                        }
                        r.Abort();
                        return "";
                    }
                }



            }
            catch (Exception ex)
            {
                DebugPrint("Post exception " + ex.Message + " " + (ex.InnerException != null ? ex.InnerException.Message : ""));
            }
            return null;
        }
        /// <summary>
        /// POST whose reply is either a status document or file data; the response Content-Type
        /// tells them apart. A type starting with applica is copied in 10,000-byte chunks into a
        /// new uncompressed zip entry called name, adding each chunk to
        /// currentfile.longbytescompleted, and the method returns FILE. Any other type returns the
        /// reply text. Failures return "", and the request timeout is three minutes.
        /// </summary>
        public string PostDeviceGetFile(string url, string data, ZipArchive archive, string name, BackupDetail currentfile)
        {
            if (ConnectedPhone == null)
            {
                return "";
            }

            try
            {
                var r = (HttpWebRequest)WebRequest.Create(String.Format("https://{0}/cgi-bin/{1}", ConnectedPhone.ToString(), url));
                r.CookieContainer = cookies;
                r.UserAgent = "QNXWebClient/1.0";

                r.Method = "POST";
                r.ContentType = "application/x-www-form-urlencoded";
                r.ContentLength = data.Length;
                r.Proxy = null;
                r.Timeout = 180000;

                foreach (Cookie c in r.CookieContainer.GetCookies(r.RequestUri))
                {
                    DebugPrint("Req Cookie " + c.Name + "    Domain: " + c.Domain + " Expiry " + c.Expires.ToString());
                }
                DebugPrint("POST GetFile " + url);
                DebugPrint(r.RequestUri.ToString());
                DebugPrint(data);

                using (Stream dataStream = r.GetRequestStream())
                {
                    byte[] bytes = System.Text.Encoding.ASCII.GetBytes(data);
                    dataStream.Write(bytes, 0, bytes.Length);
                }
                using (HttpWebResponse resp = (HttpWebResponse)r.GetResponse())
                {
                    foreach (Cookie c in resp.Cookies)
                    {
                        c.Expires = DateTime.Now.AddDays(500);
                        c.Expired = false;
                        DebugPrint("Cookie " + c.Name);
                    }

                    // Status replies come back as text types, while file data comes back as an
                    // application type; only the prefix is checked.
                    if (!resp.ContentType.StartsWith("applica"))
                    {
                        using (Stream strmr = resp.GetResponseStream())
                        {
                            string txt;
                            if (strmr != null)
                            {
                                using (StreamReader stre = new StreamReader(strmr))
                                {
                                    txt = stre.ReadToEnd();
                                    DebugPrint(txt);
                                    r.Abort();
                                    return txt;
                                }
                            }
                            r.Abort();
                            return "";
                        }

                    }
                    else
                    {
                        //filestream wont work - reading and writing the stream breaks 2 way stream traffic
                        using (Stream strmr = resp.GetResponseStream())
                        {

                            ZipArchiveEntry entry = archive.CreateEntry(name, CompressionLevel.NoCompression);

                            using (Stream entrystream = entry.Open())
                            {
                                DebugPrint("Starting file read");
                                byte[] buffer = new byte[10000];
                                int len;
                                // Each chunk is counted as soon as it is written, so a caller
                                // polling longbytescompleted sees the download advance.
                                while ((len = strmr.Read(buffer, 0, buffer.Length)) > 0)
                                {
                                    try
                                    {
                                        entrystream.Write(buffer, 0, len);
                                        currentfile.longbytescompleted += len;
                                    }
                                    catch (Exception ex)
                                    {
                                        DebugPrint("Post GetFile write error " + ex.Message);
                                        return "";
                                    }
                                }
                            }
                        }
                        return ("FILE");
                    }
                }


            }
            catch (Exception ex)
            {
                DebugPrint("Post GetFile exception " + ex.Message + " " + (ex.InnerException != null ? ex.InnerException.Message : ""));
            }
            return "";
        }
        /// <summary>
        /// Uploads one file as the raw request body with an exact Content-Length, no buffering and
        /// no chunking, so the bytes written must match filesize or the request fails. The source
        /// is the zipEntry inside the zip at FullPath when zipEntry is set, otherwise the file at
        /// FullPath itself. Returns the reply text, "" on open or general failures, and null when a
        /// write fails.
        /// </summary>
        public string PostFileDevice(string url, ListItem filename, long totalbytes = 0, long totalcompleted = 0)
        {
            try
            {
                DebugPrint("Postfile begin : " + url);
                var r = (HttpWebRequest)WebRequest.Create(String.Format("https://{0}/cgi-bin/{1}", ConnectedPhone.ToString(), url));
                r.CookieContainer = cookies;
                r.UserAgent = "QNXWebClient/1.0";

                r.Method = "POST";
                r.ContentType = "application/octet-stream";
                r.ContentLength = filename.filesize;
                r.Proxy = null;
                r.AllowWriteStreamBuffering = false;
                r.SendChunked = false;

                foreach (Cookie c in r.CookieContainer.GetCookies(r.RequestUri))
                {
                    DebugPrint("Req Cookie " + c.Name + "    Domain: " + c.Domain + " Expiry " + c.Expires.ToString());
                }

                // A timeout of -1 means no limit, so large uploads are not cut off.
                r.Timeout = -1;
                r.ServicePoint.Expect100Continue = false;
                using (Stream dataStream = r.GetRequestStream())
                {
                    Stream blob;
                    ZipArchive archive = null;
                    // A zip source is opened read-only and disposed after the body is sent, both
                    // after a write failure and after a normal finish.
                    if (!String.IsNullOrEmpty(filename.zipEntry))
                    {
                        archive = ZipFile.OpenRead(filename.FullPath);
                        blob = archive.GetEntry(filename.zipEntry).Open();
                    }
                    else
                    {
                        try
                        {
                            blob = new FileStream(filename.FullPath, FileMode.Open, FileAccess.Read, FileShare.Read, 1024 * 256);

                            blob.Seek(0, SeekOrigin.Begin);
                        }
                        catch (Exception ex)
                        {
                            DebugPrint("PostFile file open error:" + filename.FullPath + " " + ex.Message + " " + (ex.InnerException != null ? ex.InnerException.Message : ""));
                            r.Abort();
                            return ("");
                        }
                    }


                    //read file into buffer
                    byte[] buffer = new byte[65536];

                    int len;
                    int lastpct = 0;
                    // Bytes sent so far: a zip entry's stream has no Position or Length.
                    long sent = 0;

                    int pct;
                    while ((len = blob.Read(buffer, 0, buffer.Length)) > 0)
                    {

                        try
                        {
                            dataStream.Write(buffer, 0, len);
                            sent += len;
                        }
                        catch (Exception ex)
                        {
                            DebugPrint("Postfile write error " + ex.Message + " " + (ex.InnerException != null ? ex.InnerException.Message : ""));
                            blob.Close();
                            archive?.Dispose();
                            r.Abort();
                            return null;
                        }

                        try
                        {
                            // The upload covers the first half of the file's progress. With
                            // filesize 1,000,000 and 500,000 bytes sent, pct is
                            // (100*500000/1000000)/2 = 25, and the byte figure adds sent/2. An
                            // event is raised only when the whole-number percentage changes.
                            pct = (int)((100 * sent / filename.filesize) / 2);
                            if (pct != lastpct)
                            {
                                InstallProgress(this, new ProgressEventArgs(filename.FileName, pct, filename.filesize, totalbytes, totalcompleted + sent / 2, InstallStartTime));
                                lastpct = pct;
                            }
                        }
                        catch (Exception ex)
                        {
                            DebugPrint("Postfile progress error: " + ex.Message);
                        }

                    }
                    // The source and any zip are closed before the reply is read; GetResponse
                    // completes the request once the whole body has been written.
                    if (blob != null)
                    {
                        blob.Close();
                        blob = null;
                    }
                    archive?.Dispose();
                    using (HttpWebResponse resp = (HttpWebResponse)r.GetResponse())
                    {
                        if (resp == null)
                        {
                            throw new Exception("null response in postfile");
                        }
                        foreach (Cookie c in resp.Cookies)
                        {
                            c.Expires = DateTime.Now.AddDays(500);
                            c.Expired = false;
                            DebugPrint("Response Cookie " + c.Name);
                        }
                        using (Stream strmr = resp.GetResponseStream())
                        {
                            string txt;
                            if (strmr != null)
                            {
                                using (StreamReader stre = new StreamReader(strmr))
                                {
                                    txt = stre.ReadToEnd();
                                    r.Abort();
                                    DebugPrint(txt);
                                    return txt;
                                }
                            }
                            r.Abort();
                            return "";
                        }
                    }
                }



            }
            catch (Exception ex)
            {
                DebugPrint("PostFile Exception: " + ex.Message + Environment.NewLine + ex.StackTrace);
            }


            return "";
        }
        /// <summary>
        /// Streams s to the device as a fixed-length restore body, counting bytes into
        /// currentfile.longbytescompleted. len must equal the number of bytes s delivers. The
        /// stream belongs to the caller and is not closed here. Returns the reply text, null on a
        /// write error, and "" on other failures.
        /// </summary>
        public string PostStreamDevice(string url, Stream s, long len, BackupDetail currentfile)
        {
            try
            {
                DebugPrint("Postfile begin : " + url);
                var r = (HttpWebRequest)WebRequest.Create(String.Format("https://{0}/cgi-bin/{1}", ConnectedPhone.ToString(), url));
                r.CookieContainer = cookies;
                r.UserAgent = "QNXWebClient/1.0";

                r.Method = "POST";
                r.ContentType = "application/octet-stream";
                r.ContentLength = len;
                r.Proxy = null;
                r.AllowWriteStreamBuffering = false;
                r.SendChunked = false;

                foreach (Cookie c in r.CookieContainer.GetCookies(r.RequestUri))
                {
                    DebugPrint("Req Cookie " + c.Name + "    Domain: " + c.Domain + " Expiry " + c.Expires.ToString());
                }

                r.Timeout = -1;
                r.ServicePoint.Expect100Continue = false;
                using (Stream dataStream = r.GetRequestStream())
                {
                    byte[] buffer = new byte[65536];

                    int len1;

                    while ((len1 = s.Read(buffer, 0, buffer.Length)) > 0)
                    {

                        try
                        {
                            dataStream.Write(buffer, 0, len1);
                            currentfile.longbytescompleted += len1;
                        }
                        catch (Exception ex)
                        {
                            DebugPrint("Poststream write error " + ex.Message + " " + (ex.InnerException != null ? ex.InnerException.Message : ""));
                            return null;
                        }


                    }

                    using (HttpWebResponse resp = (HttpWebResponse)r.GetResponse())
                    {
                        if (resp == null)
                        {
                            throw new Exception("null response in postfile");
                        }
                        foreach (Cookie c in resp.Cookies)
                        {
                            c.Expires = DateTime.Now.AddDays(500);
                            c.Expired = false;
                            DebugPrint("Response Cookie " + c.Name);
                        }
                        using (Stream strmr = resp.GetResponseStream())
                        {
                            string txt;
                            if (strmr != null)
                            {
                                using (StreamReader stre = new StreamReader(strmr))
                                {
                                    txt = stre.ReadToEnd();
                                    r.Abort();
                                    DebugPrint(txt);
                                    return txt;
                                }
                            }
                            r.Abort();
                            return "";
                        }
                    }
                }



            }
            catch (Exception ex)
            {
                DebugPrint("PostFile Exception: " + ex.Message + Environment.NewLine + ex.StackTrace);
            }


            return "";
        }

        #endregion

        #region PrivateMethods

        /// <summary>
        /// Iterated SHA-512. Each round hashes the round index as 4 bytes from BitConverter (in
        /// machine byte order), then the salt, then the previous digest. Round 0 starts from the
        /// raw password, so 0 iterations return the password bytes unchanged. With 2 iterations the
        /// result is H(1‖salt‖H(0‖salt‖pw)).
        /// </summary>
        private static byte[] hashv2(byte[] Password, byte[] salt, int iterations)
        {

            SHA512 alg = SHA512.Create();
            byte[] scratch = Password;
            for (int d = 0; d < iterations; d++)
            {

                scratch = alg.ComputeHash(CombineByteArrays(BitConverter.GetBytes(d), salt, scratch));
            }
            return scratch;

        }
        /// <summary>
        /// Returns first followed by second in a new array; the inputs are left unmodified.
        /// </summary>
        public static byte[] CombineByteArrays(byte[] first, byte[] second)
        {
            byte[] ret = new byte[first.Length + second.Length];
            Buffer.BlockCopy(first, 0, ret, 0, first.Length);
            Buffer.BlockCopy(second, 0, ret, first.Length, second.Length);
            return ret;
        }
        /// <summary>
        /// Same as the two-array form, for three arrays in order.
        /// </summary>
        public static byte[] CombineByteArrays(byte[] first, byte[] second, byte[] third)
        {
            byte[] ret = new byte[first.Length + second.Length + third.Length];
            Buffer.BlockCopy(first, 0, ret, 0, first.Length);
            Buffer.BlockCopy(second, 0, ret, first.Length, second.Length);
            Buffer.BlockCopy(third, 0, ret, first.Length + second.Length, third.Length);
            return ret;
        }
        /// <summary>
        /// Decodes hex at two characters per byte, in either case: 'a'–'f' subtract 87, 'A'–'F'
        /// subtract 55, digits subtract 48. For example, "a0" gives (10&lt;&lt;4)|0 = 0xA0. A
        /// trailing odd character is ignored, and other characters are not checked.
        /// </summary>
        public static byte[] StringToByteArray(string hex)
        {
            byte[] arr = new byte[hex.Length >> 1];
            int l = arr.Length;
            for (int i = 0; i < l; ++i)
            {
                char hi = hex[2 * i];
                char lo = hex[2 * i + 1];
                arr[i] = (byte)(((hi > 'F' ? hi - 87 : hi > '9' ? hi - 55 : hi - 48) << 4) | (lo > 'F' ? lo - 87 : lo > '9' ? lo - 55 : lo - 48));
            }
            return arr;
        }
        /// <summary>
        /// Lowercases everything between &lt; and &gt;, both names and attributes, and leaves text
        /// content alone. For example, &lt;RetriesRemaining&gt;3&lt;/RetriesRemaining&gt; becomes
        /// &lt;retriesremaining&gt;3&lt;/retriesremaining&gt;.
        /// </summary>
        public static string LowerCaseTags(string xml)
        {
            return Regex.Replace(xml, "<[^<>]+>", m => m.Value.ToLower(), RegexOptions.Multiline | RegexOptions.Singleline);
        }
        #endregion

        #region IDisposable Support
        private bool disposedValue; // To detect redundant calls

        /// <summary>
        /// Stops the Mono polling timer and unsubscribes from the static address-change event, so
        /// that event no longer holds a reference to this object. Later calls do nothing once
        /// disposedValue is set.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                    if (mononettimer != null)
                    {
                        mononettimer.Dispose();
                    }
                    NetworkChange.NetworkAddressChanged -= NetworkChange_NetworkAddressChanged;
                }

            }
            disposedValue = true;
        }


        public void Dispose()
        {
            Dispose(true);
        }
        #endregion

    }
}
