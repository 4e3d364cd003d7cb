/*
 * Tests the installer wizard end to end against a live Form1, with a fresh temporary folder for
 * each test. The constructor shows the form and lets it handle its first messages. Dispose closes
 * the form and removes the folder if a test created it. StartInstall walks the pages through Find
 * and All, which search the whole control tree by visible text. PumpUntil keeps the message loop
 * turning, so work started by a click can update the form before the assertions run.
 */
using System.IO.Compression;

namespace NetNIX_Installer.Tests
{
    /// <summary>
    /// Drives the real wizard as a user would: finds controls by their text, clicks, ticks and
    /// types, and pumps the message loop until the result shows. One class keeps every test in one
    /// collection, so the forms never run on two threads at once.
    /// </summary>
    public class WizardTests : IDisposable
    {
        private readonly Form1 _form = new Form1();
        /// <summary>
        /// The GUID keeps each test's folder name unique; the folder is not created here.
        /// </summary>
        private readonly string _temp = Path.Combine(Path.GetTempPath(), "netnix-test-" + Guid.NewGuid().ToString("N"));

        public WizardTests()
        {
            _form.Show();
            // Lets the form handle the messages raised by Show, so its controls are set up before
            // the first Find.
            Application.DoEvents();
        }

        public void Dispose()
        {
            _form.Dispose();
            // A test that never wrote anything leaves no folder, hence the check.
            if (Directory.Exists(_temp)) Directory.Delete(_temp, recursive: true);
        }

        [Fact]
        public void OpensOnWelcomePageWithBackOffAndNextOn()
        {
            Assert.True(Find<Label>("Click Next to continue.").Visible);
            Assert.False(Find<Button>("Back").Enabled);
            Assert.True(Find<Button>("Next").Enabled);
        }

        [Fact]
        public void LicencePagesShowTheirTextsAndGateNextOnTheirBoxes()
        {
            var next = Find<Button>("Next");
            LicencePageShowsItsTextAndGatesNext(next, "GNU GENERAL PUBLIC LICENSE", "GNU General Public License v3");
            LicencePageShowsItsTextAndGatesNext(next, "END-USER LICENCE AGREEMENT", "provided with no warranty");
            // After both licence pages, no rich text box anywhere on the form may contain "not
            // found".
            Assert.DoesNotContain(All(_form).OfType<RichTextBox>(), box => box.Text.Contains("not found"));
        }

        [Fact]
        public void BackReturnsOnePageAndKeepsAnEarlierAcceptance()
        {
            var next = Find<Button>("Next");
            next.PerformClick();
            Find<CheckBox>("GNU General Public License v3").Checked = true;
            next.PerformClick();

            // The GPL tick set earlier must survive Back, so Next is enabled without ticking it
            // again.
            Find<Button>("Back").PerformClick();
            Assert.True(Find<CheckBox>("GNU General Public License v3").Visible);
            Assert.True(next.Enabled);
        }

        [Fact]
        public void InstallPutsEveryArchiveEntryIntoTheChosenFolderAndFinishes()
        {
            StartInstall(_temp, desktop: false, startMenu: false);
            Assert.True(PumpUntil(() => Find<Label>("Installation Complete").Visible));

            // Reads the same embedded archive the installer uses, so the check follows whatever
            // the release contains.
            using var archive = new ZipArchive(typeof(Form1).Assembly.GetManifestResourceStream("Release1.zip")!);
            Assert.NotEmpty(archive.Entries);
            foreach (var entry in archive.Entries)
            {
                var dest = Path.Combine(_temp, entry.FullName);
                // An entry with an empty Name is a directory entry such as "bin/" and must exist
                // as a folder; every other entry must exist as a file. The path is the failure
                // message.
                Assert.True(entry.Name == "" ? Directory.Exists(dest) : File.Exists(dest), dest);
            }
            Assert.Contains("installed successfully", Find<RichTextBox>("NetNIX Installer v1.0").Text);
        }

        [Fact]
        public void InstallIntoAPathThatCannotBeCreatedLogsErrorAndBackLeadsToLocation()
        {
            Directory.CreateDirectory(_temp);
            var file = Path.Combine(_temp, "file");
            File.WriteAllText(file, "");
            // A plain file sits where a parent folder is needed, so creating file/NetNIX under it
            // cannot succeed.
            StartInstall(Path.Combine(file, "NetNIX"), desktop: false, startMenu: false);

            Assert.True(PumpUntil(() => Find<RichTextBox>("NetNIX Installer v1.0").Text.Contains("[ERROR]")));
            // After the error the wizard stays on the install page, and Back leads to the page
            // with the directory box.
            Assert.True(Find<Label>("make install").Visible);
            var back = Find<Button>("Back");
            Assert.True(back.Enabled);
            back.PerformClick();
            Assert.True(Find<Label>("Installation directory:").Visible);
        }

        [Fact]
        public void ShortcutsFollowTheirBoxes()
        {
            var desktop = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
            // Records whether the folders already existed, so that finally removes only what this
            // test created.
            var hadDesktop = Directory.Exists(desktop);
            Directory.CreateDirectory(desktop);
            var url = Path.Combine(desktop, "NetNIX.url");
            var startMenu = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.StartMenu), "Programs", "NetNIX");
            var hadStartMenu = Directory.Exists(startMenu);
            try
            {
                StartInstall(_temp, desktop: false, startMenu: true);
                Assert.True(PumpUntil(() => Find<Label>("Installation Complete").Visible));
                Assert.False(File.Exists(url));
                Assert.True(Directory.Exists(startMenu));

                // A second wizard with its own form installs into this test's folder again, this
                // time with only the desktop box ticked. Its own temp folder is never created.
                using (var again = new WizardTests())
                {
                    again.StartInstall(_temp, desktop: true, startMenu: false);
                    Assert.True(PumpUntil(() => again.Find<Label>("Installation Complete").Visible));
                }
                // The .url file must name the install folder written with forward slashes.
                Assert.Contains(_temp.Replace('\\', '/'), File.ReadAllText(url));
            }
            finally
            {
                File.Delete(url);
                if (!hadDesktop) Directory.Delete(desktop, recursive: true);
                if (!hadStartMenu && Directory.Exists(startMenu)) Directory.Delete(startMenu, recursive: true);
            }
        }

        [Fact]
        public void CancelDuringInstallLogsAbortedAndNeverFinishes()
        {
            StartInstall(_temp, desktop: false, startMenu: false);
            var log = Find<RichTextBox>("NetNIX Installer v1.0");
            // Holds the Install button by reference, because its text is what later changes.
            var next = Find<Button>("Install");
            Find<Button>("Cancel").PerformClick();

            Assert.True(PumpUntil(() => log.Text.Contains("[ABORTED]")));
            // A full install takes about two seconds, and Finish would rename the Next button.
            Assert.False(PumpUntil(() => next.Text == "Finish", seconds: 3));
        }

        /// <summary>Next leads to a page whose text ends above its box, and the box gates Next.</summary>
        private void LicencePageShowsItsTextAndGatesNext(Button next, string text, string boxText)
        {
            next.PerformClick();
            var licence = Find<RichTextBox>(text);
            var box = Find<CheckBox>(boxText);
            Assert.True(licence.Visible);
            Assert.True(licence.Bottom <= box.Parent.Top, "the box panel hides the end of " + text);
            Assert.False(next.Enabled);
            box.Checked = true;
            Assert.True(next.Enabled);
        }

        /// <summary>From the welcome page through both licences to Install, with the given options.</summary>
        private void StartInstall(string path, bool desktop, bool startMenu)
        {
            var next = Find<Button>("Next");
            next.PerformClick();
            Find<CheckBox>("GNU General Public License v3").Checked = true;
            next.PerformClick();
            Find<CheckBox>("provided with no warranty").Checked = true;
            next.PerformClick();
            // Two clicks after the EULA page reach the page that holds the form's only text box.
            next.PerformClick();
            // Single throws if the form holds any other text box, hidden pages included.
            All(_form).OfType<TextBox>().Single().Text = path;
            Find<CheckBox>("desktop shortcut").Checked = desktop;
            Find<CheckBox>("Start Menu shortcut").Checked = startMenu;
            Find<Button>("Install").PerformClick();
            // One pass of the message loop, so the click's immediate effects show before the
            // caller asserts.
            Application.DoEvents();
        }

        /// <summary>
        /// Matches a substring of Text and takes the first match in tree order, so it also finds
        /// controls on hidden pages. First throws if nothing matches.
        /// </summary>
        private T Find<T>(string text) where T : Control =>
            All(_form).OfType<T>().First(c => c.Text.Contains(text));

        private static IEnumerable<Control> All(Control root) =>
            root.Controls.Cast<Control>().SelectMany(c => All(c).Prepend(c));

        private static bool PumpUntil(Func<bool> done, int seconds = 20)
        {
            // The default gives slow work 20 seconds; the cancel test passes 3 to show that Finish
            // never appears.
            var until = DateTime.UtcNow.AddSeconds(seconds);
            while (!done() && DateTime.UtcNow < until)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            // Checks once more, so a result that arrives at the deadline still counts.
            return done();
        }
    }
}
