/*
 * Validates the license by sending the MAC address and purchase GUID to a remote server on a
 * worker thread, waits up to five seconds, then closes the form. If the response contains the
 * unregistered marker, pro mode is switched off, the trial is marked as expired and a message is
 * shown. Any other response writes "0" to the validate option in the options INI, including the
 * empty response left by a failed download. Set mac_address and purchase_guid before calling
 * LicenseCheckRegistration, because they are read into the query string.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;

namespace Belnoto
{
    public class frmLicenseCheckRegistration : Form
    {
        private System.ComponentModel.IContainer components;

        public string mac_address = "";
        public string purchase_guid = "";

        public frmLicenseCheckRegistration() 
        {
		    InitializeComponent();
        }
        private void frmLicenseCheckRegistration_Load(object sender, System.EventArgs e)
        {
        }
        public void LicenseCheckRegistration()
        {
            var workerThread = new System.Threading.Thread(() =>
            {
                string response = "";
                try
                {
                    using (var client = new System.Net.WebClient())
                    {
                        response = client.DownloadString("https://license-server.example/order/validate/?mac_address=" + mac_address + "&purchase_guid=" + purchase_guid);
                    }
                }
                catch (Exception ex)
                {
                    Globals.DebugWrite("Error during license validation when checking https://license-server.example. " + ex.Message);
                }

                if (response.IndexOf("belnoto is unregistered on this machine") != -1)
                {
                    Globals.DebugWrite("Error during license validation: response: " + response);
                    Globals.pro_version = false;
                    // Setting elapsed days to one past the maximum marks the trial as over; for
                    // example, a maximum of 30 gives 31.
                    Globals.trial_days_elapsed = Globals.trial_days_max + 1;
                    MessageBox.Show("Belnoto Desktop was unable to validate the license on this machine. Belnoto Desktop will revert to the free version. Please try closing and reopening Belnoto Desktop to see if this is a temporary problem. If it continues to happen, please go to https://license-server.example/order/manage to reactivate this machine, or contact us at https://license-server.example/contact for assistance.", "Belnoto Desktop");

                }
                else
                {
                    Globals.WriteINI("options", "validate", "0", Globals.OptionsINI);
                }

                this.Close();
            });

            workerThread.Start();
            // Join blocks the caller for at most 5000 ms. When it returns false the worker is
            // still running, so it is aborted and the form is closed here instead of by the
            // worker.
            if (!workerThread.Join(5 * 1000))
            {
                workerThread.Abort();
                this.Close();
            }

        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // frmLicenseCheckRegistration
            this.AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 13.0F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(279, 174);
            this.Name = "frmLicenseCheckRegistration";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "License validation";
            this.Load += new System.EventHandler(this.frmLicenseCheckRegistration_Load);
            this.ResumeLayout(false);
        }
    }
}
