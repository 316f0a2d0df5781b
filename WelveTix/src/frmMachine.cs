/*
 * Lets the user either register this computer under a machine ID or pull settings from a machine
 * that was already synced, working entirely through state held on the parent frmMain. On load it
 * fills the ID box from the machine ID file, or from the computer name, and fills the list from
 * the comma-separated machines_running_sync string. Continue then checks the ID, writes it to the
 * file and the user record, and posts it to the sync URL. On a reply starting with "success" it
 * appends the ID to the synced list, sets run_sync_in_background and closes. The download choice
 * instead calls Sync_This_Device and closes.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Collections.Specialized;
using Newtonsoft.Json;

namespace WelveTix
{
    public partial class frmMachine : Form
    {
        /// <summary>
        /// Every handler reads or writes fields on this parent, so the constructor must set it
        /// before Load runs.
        /// </summary>
        public frmMain frmMain_instance;

        public frmMachine(frmMain parent)
        {
            InitializeComponent();

            //store frmMain instance
            this.frmMain_instance = parent;
        }        

        private void btnExit_Click(object sender, EventArgs e)
        {
            // Ends the whole application, not just this dialog.
            Application.Exit();
        }

        private void frmMachine_Load(object sender, EventArgs e)
        {
            //if machine id file exists
            if (File.Exists(frmMain_instance.machine_id_path))
                this.txtAddMachine.Text = File.ReadAllText(frmMain_instance.machine_id_path);
            else
                this.txtAddMachine.Text = Environment.MachineName;

            //get machines that are already saved
            string machines_running_sync = frmMain_instance.this_user[0].machines_running_sync;
            // "A,B" splits into two items, "A" with no comma becomes one item, and an empty string
            // adds nothing.
            if(machines_running_sync.IndexOf(",") != -1)
            {
                string[] the_machine_list = machines_running_sync.Split(',');
                for(int i = 0; i < the_machine_list.Length; i++)
                {
                    string this_machine = the_machine_list[i];
                    lstPreviouslySyncedMachine.Items.Add(this_machine);
                }
            }
            else if(machines_running_sync.Length > 0)
            {
                lstPreviouslySyncedMachine.Items.Add(machines_running_sync);
            }

            // The placeholder text is added only after this count check, so it is never counted as
            // a synced machine.
            if(lstPreviouslySyncedMachine.Items.Count == 0)
            {
                rdoDownloadSettings.Checked = false;
                rdoDownloadSettings.Enabled = false;
                lstPreviouslySyncedMachine.Items.Add("You have not synced any machines yet.");
                lstPreviouslySyncedMachine.Enabled = false;
            }

            // Replaces the designer text so the message shows the real backup path under WorkPath.
            lblBackupFolderFirst.Text = "This will copy the settings on your current machine to backup folder first (" + frmMain_instance.WorkPath + "\\backup). Then it will download the settings from a previously synced machine to your current machine.";
        }


        private void label4_Click(object sender, EventArgs e)
        {

        }

        private void btnContinue_Click(object sender, EventArgs e)
        {
            // The radio buttons are exclusive, so only one branch runs; if neither is checked,
            // nothing happens.
            if(rdoAddMachine.Checked == true)    //if adding this machine
            {
                //trim machine id text box
                this.txtAddMachine.Text = this.txtAddMachine.Text.Trim();

                //if license status doesn't allow it, then don't run sync on this machine.
                if (frmMain_instance.sync_response != "true" && frmMain_instance.sync_response != "yes but has never run sync")
                {
                    // Any sync_response other than "true" or "yes but has never run sync" ends the
                    // application here.
                    MessageBox.Show("You do not have a license available to run WelveTix on this machine.", "WelveTix");
                    Application.Exit();
                    return;
                }

                // Commas are refused because the ID is later joined into the comma-separated
                // machines_running_sync string.
                if(txtAddMachine.Text.IndexOf(",") != -1)
                {
                    MessageBox.Show("Machine ID cannot contain commas. Please remove commas from the text field.", "WelveTix");
                    return;
                }

                if (txtAddMachine.Text.IndexOf("/") != -1 || txtAddMachine.Text.IndexOf("\\") != -1)
                {
                    MessageBox.Show("Machine ID cannot contain slashes.", "WelveTix");
                    return;
                }

                // The text is trimmed before this check, and the box's MaxLength is 36, so trimmed
                // IDs of 31 to 36 characters stop here.
                if (txtAddMachine.Text.Length > 30)
                {
                    MessageBox.Show("Machine ID cannot be more than 30 characters.", "WelveTix");
                    return;
                }

                //if this machine id already exists in list of synced machines:
                for(int i = 0; i < lstPreviouslySyncedMachine.Items.Count; i++)
                {
                    // The match ignores case through ToLower, so "Office-PC" matches "office-pc".
                    // Answering No returns, and Yes lets the loop finish and the save go ahead.
                    if(txtAddMachine.Text.ToLower() == lstPreviouslySyncedMachine.Items[i].ToString().ToLower())
                    {
                        if (MessageBox.Show("WARNING: The machine ID you specified matches an existing machine ID. If you continue, your Belnoto settings on this machine will be uploaded to the Belnoto website, overwriting your existing settings. You may want to do this if you recently replaced your computer with a new one, and you want the new one to have the same machine ID as the old one." + Environment.NewLine + Environment.NewLine + "It is highly recommended that you download the settings for the previously synced machine first so that you have a backup." + Environment.NewLine + Environment.NewLine + "Are you sure you want to continue with using the existing machine ID, which will upload this machine's settings to the Belnoto website, overwriting your existing settings?",
                                "WelveTix", MessageBoxButtons.YesNo) != DialogResult.Yes)
                        {
                            //stop here
                            return;
                        }
                    }
                }

                //save machine id to file (we made sure it only contains up to 30 characters)
                File.WriteAllText(frmMain_instance.machine_id_path, txtAddMachine.Text);
                // The ID and computer name are stored on the user record first because the post
                // fields below read them from it.
                frmMain_instance.this_user[0].machine_id = txtAddMachine.Text;
                frmMain_instance.this_user[0].machine_name = Environment.MachineName;

                //set params to send
                NameValueCollection theData = new NameValueCollection();
                theData["session_key"] = frmMain_instance.this_user[0].session_key;
                theData["session_value"] = frmMain_instance.this_user[0].session_value;
                theData["mac_address"] = frmMain_instance.this_user[0].mac_address;
                theData["machine_id"] = frmMain_instance.this_user[0].machine_id;
                theData["machine_name"] = frmMain_instance.this_user[0].machine_name;
                theData["user_id"] = frmMain_instance.this_user[0].user_id;
                // Marks this request to the server as adding the machine.
                theData["added_sync_to_machine"] = "1";

                //send info to database
                string response = frmMain_instance.SendPostDataToWebPage(frmMain.sync_url, "POST", theData);
                // The reply must begin with "success". On success, "A,B" plus "C" gives "A,B,C",
                // and an empty list gives ",C", which TrimStart turns into "C". The ID file and
                // user record are already updated before this check, whatever the reply.
                if (response.IndexOf("success") == 0)
                {
                    //add machine id to list of synced machines
                    frmMain_instance.this_user[0].machines_running_sync = (frmMain_instance.this_user[0].machines_running_sync + "," + frmMain_instance.this_user[0].machine_id).TrimStart(',');
                }
                else
                {
                    // A reply such as "error: bad session" shows " bad session", the text after
                    // the first six characters. Any other reply shows a generic message. Both
                    // return and leave the dialog open.
                    if(response.IndexOf("error:", 0) == 0)
                    {
                        MessageBox.Show(response.Substring(6, response.Length-6));
                        return;
                    }
                    else
                    {
                        MessageBox.Show("An error occurred. Please try again later.");
                        return;
                    }
                }


                //after a machine has been added, run sync
                frmMain_instance.run_sync_in_background = true;
                // Processes pending window messages before the dialog closes.
                Application.DoEvents();
                
                this.Close();
            }
            else if(rdoDownloadSettings.Checked == true)    //if downloading settings from previously synced machine to this machine
            {
                // Starts the settings download through the parent with an empty string argument,
                // then closes like the add path.
                frmMain_instance.Sync_This_Device("");
                Application.DoEvents();

                this.Close();
            }
        }

        private void lblManageOrRemoveMachines_Click(object sender, EventArgs e)
        {
            // Hands the address to Process.Start so the manage-machines page opens outside the
            // program.
            System.Diagnostics.Process.Start("https://sync-service.example/order/manage");
        }
    }
}
