using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace WelveTix
{
    /// <summary>
    /// WelveTix's window: the signed-in user and the sync state of this machine. It keeps
    /// Belnoto's data of this machine uploaded to the sync service, and downloads the data of a
    /// synced machine into it (Sync_This_Device).
    /// </summary>
    public partial class frmMain : Form
    {
        [DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern uint RegisterWindowMessage(string lpString);

        public const string sync_url = "https://sync-service.example/login/sync/index.php";
        private readonly uint WM_sync_this_device = RegisterWindowMessage("sync_this_device");

        public List<user> this_user = new List<user>();
        /// <summary>
        /// Belnoto's data folder, the one Belnoto itself uses.
        /// </summary>
        public string WorkPath = Belnoto.Globals.WorkPath;
        public string machine_id_path = Belnoto.Globals.WorkPath + "\\welvetix_machine_id.txt";
        public string user_path = Belnoto.Globals.WorkPath + "\\welvetix_user.json";
        /// <summary>
        /// The account's sync licence: "true", "yes but has never run sync", or a refusal.
        /// </summary>
        public string sync_response = "";
        public List<Sync_Failure> sync_failures = new List<Sync_Failure>();
        private string last_sync = "";
        private string command_line;

        public frmMain(string cmdline)
        {
            InitializeComponent();
            command_line = cmdline;
        }

        /// <summary>
        /// Setting it starts the background upload at once and then on the timer.
        /// </summary>
        public bool run_sync_in_background
        {
            get { return tmrSync.Enabled; }
            set
            {
                tmrSync.Enabled = value;
                if (value)
                {
                    Run_Sync();
                }
                Show_Status();
            }
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
            try
            {
                this_user = JsonConvert.DeserializeObject<List<user>>(File.ReadAllText(user_path));
            }
            catch (Exception ex) when (ex is IOException || ex is JsonException)
            {
                this_user = null;
            }
            if (this_user == null || this_user.Count == 0)
            {
                MessageBox.Show("You are not signed in to WelveTix. Please sign in with your Belnoto account, then start WelveTix again.", "WelveTix");
                Close();
                return;
            }

            NetworkInterface adapter = NetworkInterface.GetAllNetworkInterfaces().FirstOrDefault(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback);
            this_user[0].mac_address = (adapter != null) ? adapter.GetPhysicalAddress().ToString() : "";
            this_user[0].machine_name = Environment.MachineName;
            if (File.Exists(machine_id_path))
            {
                this_user[0].machine_id = File.ReadAllText(machine_id_path).Trim();
            }
            lblUser.Text = "Signed in as " + this_user[0].user_name + ".";

            if (!Check_Sync_License())
            {
                Show_Status();
                return;
            }

            if (this_user[0].machine_id.Length == 0)
            {
                // Not modal: under Mono, Application.Exit from a modal window (its Exit button)
                // would leave the program running.
                new frmMachine(this).Show();
            }
            else if (sync_response == "true" || sync_response == "yes but has never run sync")
            {
                run_sync_in_background = true;
            }
            Show_Status();

            if (command_line.IndexOf("sync_this_device") >= 0)
            {
                Sync_This_Device("");
            }
        }

        /// <summary>
        /// Asks the sync service for the account's licence and its synced machines. Returns false
        /// when the service cannot be asked.
        /// </summary>
        private bool Check_Sync_License()
        {
            NameValueCollection theData = Session_Data();
            theData["check_sync"] = "1";
            string response = SendPostDataToWebPage(sync_url, "POST", theData);
            if (response.IndexOf("success:") != 0)
            {
                lblStatus.Text = "The sync service could not be reached: " + ((response.IndexOf("error:") == 0) ? response.Substring(6) : response);
                return false;
            }
            Dictionary<string, string> status = JsonConvert.DeserializeObject<Dictionary<string, string>>(response.Substring(8));
            sync_response = status["sync_response"];
            this_user[0].machines_running_sync = status["machines_running_sync"];
            return true;
        }

        private void Show_Status()
        {
            if (this_user == null || this_user.Count == 0 || sync_response.Length == 0)
            {
                return;
            }
            if (sync_response != "true" && sync_response != "yes but has never run sync")
            {
                lblStatus.Text = "Your account has no sync licence for this machine: " + sync_response;
            }
            else if (run_sync_in_background)
            {
                lblStatus.Text = "Syncing this machine, " + this_user[0].machine_id + ", in the background." + ((last_sync.Length > 0) ? " Last sync: " + last_sync + "." : "");
            }
            else
            {
                lblStatus.Text = "This machine is not set up for sync yet.";
            }
        }

        private NameValueCollection Session_Data()
        {
            NameValueCollection theData = new NameValueCollection();
            theData["session_key"] = this_user[0].session_key;
            theData["session_value"] = this_user[0].session_value;
            theData["user_id"] = this_user[0].user_id;
            theData["mac_address"] = this_user[0].mac_address;
            theData["machine_id"] = this_user[0].machine_id;
            return theData;
        }

        /// <summary>
        /// Posts the fields to the address and returns the reply's text, or "error:" and the reason
        /// when the request fails.
        /// </summary>
        public string SendPostDataToWebPage(string url, string method, NameValueCollection data)
        {
            try
            {
                using (WebClient client = new WebClient())
                {
                    return Encoding.UTF8.GetString(client.UploadValues(url, method, data));
                }
            }
            catch (WebException ex)
            {
                return "error:" + ex.Message;
            }
        }

        protected override void WndProc(ref Message m)
        {
            if ((uint)m.Msg == WM_sync_this_device)
            {
                Sync_This_Device("");
                return;
            }
            base.WndProc(ref m);
        }

        #region upload

        private void tmrSync_Tick(object sender, EventArgs e)
        {
            Run_Sync();
        }

        /// <summary>
        /// Uploads this machine's Belnoto data. A file that cannot be read is left out and counted
        /// in its Sync_Failure; the user is warned when its count reaches the next warning.
        /// </summary>
        public string Run_Sync()
        {
            Backup_Data data = Backup_Data.Read(WorkPath, sync_failures);
            foreach (Sync_Failure failure in sync_failures.Where(f => f.warn_user_now))
            {
                failure.warn_user_now = false;
                MessageBox.Show("WelveTix could not sync the file " + failure.file_path + " " + failure.failure_count + " times. " + failure.reason, "WelveTix");
            }

            NameValueCollection theData = Session_Data();
            theData["upload"] = "1";
            theData["data"] = JsonConvert.SerializeObject(data);
            string response = SendPostDataToWebPage(sync_url, "POST", theData);
            if (response.IndexOf("success") == 0)
            {
                last_sync = DateTime.Now.ToString("g");
                sync_response = "true";
            }
            Show_Status();
            return response;
        }

        #endregion

        /// <summary>
        /// Copies this machine's settings into WorkPath\backup, then downloads the settings last
        /// uploaded by machine_id ("" for the machine that synced last) and writes them here.
        /// </summary>
        public void Sync_This_Device(string machine_id)
        {
            try
            {
                Backup_Data.Copy_To_Backup(WorkPath);
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
            {
                MessageBox.Show("WelveTix could not copy your settings to " + WorkPath + "\\backup, so nothing was downloaded. " + ex.Message, "WelveTix");
                return;
            }

            NameValueCollection theData = Session_Data();
            theData["download_settings"] = "1";
            theData["download_machine_id"] = machine_id;
            string response = SendPostDataToWebPage(sync_url, "POST", theData);
            if (response.IndexOf("success:") != 0)
            {
                MessageBox.Show((response.IndexOf("error:") == 0) ? response.Substring(6) : "An error occurred. Please try again later.", "WelveTix");
                return;
            }
            JsonConvert.DeserializeObject<Backup_Data>(response.Substring(8)).Write(WorkPath);
            lblStatus.Text = "The settings were downloaded " + DateTime.Now.ToString("g") + ". Your earlier settings are in " + WorkPath + "\\backup.";
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }
    }
}
