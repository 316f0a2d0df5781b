/*
 * Exercises WelveTix sign-in, machine registration, upload and download, the read-failure counter
 * in Backup_Data, and Belnoto's licence check. Each test owns a new Belnoto_Data. Sign_In runs
 * signin.py with HOME set to that machine's home, and Grant_Sync_Licence edits the JSON file named
 * by SYNC_STATE. Start queues a handler with UI before showing frmMain, so UI's timer runs the
 * test's step once frmMachine opens, and then waits until that handler has been used. Some tests
 * split into two UI.Run calls so that the second starts WelveTix again on the data the first left
 * behind.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json;
using WelveTix;
using Xunit;

namespace Belnoto.Tests
{
    /// <summary>
    /// WelveTix against the sync service stand-in, signed in through the sign-in
    /// stand-in, and Belnoto's licence check against the licence server stand-in.
    /// </summary>
    public class WelveTixTests
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so each test starts with its own
        /// Belnoto_Data folders.
        /// </summary>
        private readonly Belnoto_Data data = new Belnoto_Data();

        private static void Sign_In(Belnoto_Data machine, string user)
        {
            // env sets HOME to the machine's home only for the script, so the sign-in is written
            // there and not to the home of the user running the tests; the script path is resolved
            // two folders above the test output folder.
            string output = Belnoto_Data.Run("env", "HOME=" + machine.home + " python3 \"" + Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../stubs/sync_service/signin.py")) + "\" " + user);
            // The script is expected to print a line beginning with "signed in as" and the user
            // name; anything else fails the test here.
            Assert.StartsWith("signed in as " + user, output);
        }

        /// <summary>
        /// Gives the account a sync licence, as a purchase would: only a test does this, in the
        /// sync service stand-in's state file (tests/run.sh names it in SYNC_STATE).
        /// </summary>
        private static void Grant_Sync_Licence(string user)
        {
            // The state file is read, changed and written back as a whole, so it must not be
            // changed by anything else in the meantime.
            string state_file = Environment.GetEnvironmentVariable("SYNC_STATE");
            Newtonsoft.Json.Linq.JObject state = Newtonsoft.Json.Linq.JObject.Parse(File.ReadAllText(state_file));
            // Accounts are the values of the properties of the accounts object; every account
            // whose user_name matches is changed, not only the first.
            foreach (Newtonsoft.Json.Linq.JToken account in state["accounts"].Children<Newtonsoft.Json.Linq.JProperty>().Select(p => p.Value).Where(a => (string)a["user_name"] == user))
            {
                account["licence"] = "yes but has never run sync";
            }
            File.WriteAllText(state_file, state.ToString());
        }

        private static void Same_Account(Belnoto_Data from, Belnoto_Data to)
        {
            // Copying the saved sign-in file makes the second machine use the same account without
            // signing in again; File.Copy throws if the target already has one.
            File.Copy(from.work + "/welvetix_user.json", to.work + "/welvetix_user.json");
        }

        private static void Belnoto_Data_Of_A_Machine(Belnoto_Data machine)
        {
            // Fills one of each kind of data that the tests later expect in an upload or a
            // download: a keyword, a note in UTF-16 with its colour, a text function, a label and
            // a macro.
            machine.Keywords("mail", "https://mail.example", "");
            machine.Write_Unicode("notes/1.txt", "buy milk");
            machine.Set("properties", "backcolor", "#FFF8A6", "notes/1.ini");
            machine.Write("text functions/sign.txt", "Kind regards");
            machine.Write("labels.ini", "[labels]\r\n1-guid=g1\r\n1-path=Work\r\n1-parent=\r\n");
            machine.Write("macros/login.kmcr", "{\"steps\":[1]}");
        }

        /// <summary>
        /// Starts WelveTix; when the machine form shows, the step runs in it.
        /// </summary>
        private static WelveTix.frmMain Start(Action<frmMachine> step = null)
        {
            // Without a step no handler is queued, so the wait at the end of Start succeeds at
            // once.
            if (step != null)
            {
                // UI's timer offers every visible form to its handlers; returning false for other
                // forms keeps this handler queued until frmMachine shows, and returning true
                // removes it.
                UI.handlers.Add(form =>
                {
                    frmMachine machine = form as frmMachine;
                    if (machine == null) return false;
                    step(machine);
                    return true;
                });
            }
            WelveTix.frmMain main = new WelveTix.frmMain("");
            main.Show();
            // Gives frmMain time to load and to open any window before the wait below.
            UI.Pump(300);
            // Waits up to ten seconds for the machine form's step to have run; when the machine
            // form never shows, the handler stays and the test fails here.
            Assert.True(UI.Until(() => UI.handlers.Count == 0));
            return main;
        }

        private static void Continue(frmMachine machine, string machine_id)
        {
            machine.txtAddMachine.Text = machine_id;
            // UI.Click first brings the button's tab to the front and pumps messages for 100 ms
            // after the click.
            UI.Click(machine, "btnContinue");
        }

        [Fact]
        public void Without_a_signed_in_user_WelveTix_says_so_and_ends()
        {
            UI.Run(() =>
            {
                WelveTix.frmMain main = Start();
                Assert.Equal("You are not signed in to WelveTix. Please sign in with your Belnoto account, then start WelveTix again.", UI.messages.Single());
                // With no sign-in file, WelveTix shows one message and closes its main form.
                Assert.True(main.IsDisposed);
            });
        }

        [Fact]
        public void This_machine_is_added_after_its_checks_and_then_uploads_its_data()
        {
            UI.Run(() =>
            {
                Sign_In(data, "ann");
                Grant_Sync_Licence("ann");
                Belnoto_Data_Of_A_Machine(data);
                WelveTix.frmMain main = Start(machine =>
                {
                    // Downloading settings is not offered to the first machine of an account.
                    Assert.False(UI.Field<RadioButton>(machine, "rdoDownloadSettings").Enabled);
                    // Each of the first three IDs is refused with its own message: a comma, a
                    // slash, and 31 characters where at most 30 are allowed.
                    Continue(machine, "desk,1");
                    Continue(machine, "desk/1");
                    Continue(machine, new string('d', 31));
                    // Leading and trailing spaces are trimmed, so the saved machine ID is
                    // "desk-1".
                    Continue(machine, "  desk-1 ");
                });

                Assert.Equal(new[] { "Machine ID cannot contain commas. Please remove commas from the text field.", "Machine ID cannot contain slashes.", "Machine ID cannot be more than 30 characters." }, UI.messages);
                Assert.Equal("desk-1", File.ReadAllText(data.work + "/welvetix_machine_id.txt"));
                Assert.True(main.run_sync_in_background);
                Assert.Equal("Signed in as ann.", main.lblUser.Text);
                Assert.StartsWith("Syncing this machine, desk-1, in the background.", main.lblStatus.Text);
                Assert.Equal("true", main.sync_response);

                // Asks the sync service for a download with the session of this user to see what
                // the upload stored.
                NameValueCollection request = new NameValueCollection();
                request["user_id"] = main.this_user[0].user_id;
                request["session_key"] = main.this_user[0].session_key;
                request["session_value"] = main.this_user[0].session_value;
                request["download_settings"] = "1";
                // The first eight characters of the reply are dropped before the rest is read as
                // JSON into Backup_Data.
                Backup_Data uploaded = JsonConvert.DeserializeObject<Backup_Data>(main.SendPostDataToWebPage(WelveTix.frmMain.sync_url, "POST", request).Substring(8));
                Assert.Equal("https://mail.example", uploaded.keywords.Single().target);
                Assert.Equal("buy milk", uploaded.notes.Single().text);
                Assert.Equal("Kind regards", uploaded.text_functions.Single().text);
            });
        }

        [Fact]
        public void A_second_machine_downloads_the_settings_after_a_backup()
        {
            // Declared outside both runs so that the second machine lives on after its run.
            Belnoto_Data second = null;
            UI.Run(() =>
            {
                Sign_In(data, "bea");
                Grant_Sync_Licence("bea");
                Belnoto_Data_Of_A_Machine(data);
                // The first run registers the machine "laptop" and uploads its data for this
                // account.
                Start(machine => Continue(machine, "laptop"));
            });
            UI.Run(() =>
            {
                second = new Belnoto_Data();
                Same_Account(data, second);
                second.Keywords("old keyword", "/bin/old", "");
                Start(machine =>
                {
                    // The second machine lists "laptop" as an earlier machine of the account and
                    // is told to download its settings.
                    Assert.Equal("laptop", UI.Field<ListBox>(machine, "lstPreviouslySyncedMachine").Items[0]);
                    UI.Field<RadioButton>(machine, "rdoDownloadSettings").Checked = true;
                    UI.Click(machine, "btnContinue");
                });

                // The second machine's own keyword is kept in backup/keywords.ini, while
                // keywords.ini now holds the downloaded one.
                Assert.Equal("old keyword", second.INI("keywords", "1-name", "backup/keywords.ini"));
                Assert.Equal("mail", second.INI("keywords", "1-name", "keywords.ini"));
                Assert.Equal("buy milk", File.ReadAllText(second.work + "/notes/1.txt", Encoding.Unicode));
                Assert.Equal("#FFF8A6", second.INI("properties", "backcolor", "notes/1.ini"));
                Assert.Equal("Kind regards", second.Read("text functions/sign.txt"));
                Assert.Equal(data.Read("labels.ini"), second.Read("labels.ini"));
                Assert.Equal("{\"steps\":[1]}", second.Read("macros/login.kmcr"));
            });
        }

        [Fact]
        public void An_account_without_a_sync_licence_gets_the_licence_message()
        {
            UI.Run(() =>
            {
                Sign_In(data, "cid");
                // Without a licence for the account, the machine form's Continue ends in one
                // message.
                WelveTix.frmMain main = Start(machine => Continue(machine, "desk-9"));
                Assert.Equal("You do not have a license available to run WelveTix on this machine.", UI.messages.Single());
                // The machine ID is not saved when the licence is refused.
                Assert.False(File.Exists(data.work + "/welvetix_machine_id.txt"));
            });
        }

        [Fact]
        public void The_sync_this_device_message_runs_a_download()
        {
            UI.Run(() =>
            {
                Sign_In(data, "dan");
                Grant_Sync_Licence("dan");
                Belnoto_Data_Of_A_Machine(data);
                Start(machine => Continue(machine, "tower"));
            });
            UI.Run(() =>
            {
                // The machine ID is already saved from the first run, so the machine form does not
                // show and no message appears.
                WelveTix.frmMain main = Start();
                Assert.Empty(UI.messages);
                data.Keywords("changed", "/bin/changed", "");
                // The postmessage helper sends "WelveTix sync_this_device" to the running
                // WelveTix, which then downloads.
                Belnoto_Data.Run(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "postmessage"), "WelveTix sync_this_device");
                Assert.True(UI.Until(() => main.lblStatus.Text.StartsWith("The settings were downloaded")));
                // The download restores the uploaded keyword and backs up the local change.
                Assert.Equal("mail", data.INI("keywords", "1-name", "keywords.ini"));
                Assert.Equal("changed", data.INI("keywords", "1-name", "backup/keywords.ini"));
            });
        }

        /// <summary>
        /// Runs outside UI.Run because it only calls Backup_Data.Read and opens no forms.
        /// </summary>
        [Fact]
        public void Files_that_fail_to_read_are_counted_and_the_user_is_warned_at_intervals()
        {
            Belnoto_Data_Of_A_Machine(data);
            // A symbolic link to a path that does not exist makes this one file fail to read.
            Belnoto_Data.Run("ln", "-s /nonexistent \"" + data.work + "/text functions/gone.txt\"");
            List<Sync_Failure> failures = new List<Sync_Failure>();

            Backup_Data.Read(data.work, failures);
            // The failing file is recorded once, with its path joined to the folder by a
            // backslash.
            Assert.Equal(data.work + "\\text functions/gone.txt", failures.Single().file_path);

            // 1 read above and 118 here give 119 failures, one short of the first warning.
            for (int i = 1; i < 119; i++)
            {
                Backup_Data.Read(data.work, failures);
            }
            Assert.Equal(119, failures.Single().failure_count);
            Assert.False(failures.Single().warn_user_now);
            // The 120th failure sets warn_user_now and moves the next warning to 240 failures.
            Backup_Data.Read(data.work, failures);
            Assert.True(failures.Single().warn_user_now);
            Assert.Equal(240, failures.Single().next_warning_at_failure_count);
            // Replacing the link with a readable file clears the record on the next read.
            Belnoto_Data.Run("rm", "\"" + data.work + "/text functions/gone.txt\"");
            data.Write("text functions/gone.txt", "back");
            Backup_Data.Read(data.work, failures);
            Assert.Empty(failures);
        }

        [Fact]
        public void Belnoto_asks_the_licence_server_and_stays_the_free_version_when_refused()
        {
            UI.Run(() =>
            {
                // With validate on and a purchase guid set, Belnoto asks the licence server at
                // start, and the server refuses this machine.
                data.Set("options", "validate", "1");
                data.Set("options", "purchase_guid", "0000-1111");
                // The pro flag is set first so that the test can see the refusal turn it off.
                Globals.pro_version = true;
                data.Start();
                Assert.True(UI.Until(() => UI.messages.Count > 0, 8000));
                Assert.StartsWith("Belnoto Desktop was unable to validate the license on this machine. Belnoto Desktop will revert to the free version.", UI.messages[0]);
                Assert.False(Globals.pro_version);
                // After the refusal, the elapsed trial days are one more than the maximum allowed.
                Assert.Equal(Globals.trial_days_max + 1, Globals.trial_days_elapsed);
                // validate stays at "1", so the check runs again at the next start.
                Assert.Equal("1", data.INI("options", "validate"));
                Assert.Contains("response: belnoto is unregistered on this machine", data.Read("debug.txt"));
            });
        }
    }
}
