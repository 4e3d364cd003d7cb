/*
 * Runs a seven-page setup wizard whose pages are all built in code, stacked in one window, and
 * shown one at a time by index. The constructor builds the shared button bar and every page before
 * calling ShowStep(0), because ShowStep walks all seven page slots and changes the buttons. The
 * pages, buttons and install code share _step, _installing, _installPath, the two shortcut flags
 * and _cts. Next moves through the pages. Two checkboxes hold it back until the license and
 * warranty terms are accepted. On the location page, Next calls RunInstall, which extracts an
 * embedded zip archive into the chosen folder, can create shortcuts, and then moves to the last
 * page.
 */
using System.Diagnostics;
using System.IO.Compression;

namespace NetNIX_Installer
{
    /// <summary>
    /// A single form holds every wizard page as a hidden Fill-docked panel, plus a bottom bar with
    /// the Cancel, Back and Next buttons.
    /// </summary>
    public class Form1 : Form
    {
        // ??????? Theme colours ???????
        private static readonly Color BgDark       = Color.FromArgb(12, 12, 14);
        private static readonly Color BgCard       = Color.FromArgb(22, 22, 26);
        private static readonly Color BgBar        = Color.FromArgb(16, 16, 20);
        /// <summary>
        /// AccentGreen is the default text colour, and also the colour Log uses when no colour is
        /// given.
        /// </summary>
        private static readonly Color AccentGreen  = Color.FromArgb(0, 230, 64);
        private static readonly Color AccentDimGreen = Color.FromArgb(0, 140, 40);
        private static readonly Color AccentAmber  = Color.FromArgb(255, 176, 0);
        private static readonly Color AccentCyan   = Color.FromArgb(0, 210, 240);
        private static readonly Color TextPrimary  = Color.FromArgb(220, 220, 220);
        private static readonly Color TextSecondary = Color.FromArgb(130, 130, 140);
        private static readonly Color BarTrack     = Color.FromArgb(40, 40, 48);
        /// <summary>
        /// Colour of the one-pixel separator strips on top of the bottom bar and the checkbox
        /// panels.
        /// </summary>
        private static readonly Color SepColor     = Color.FromArgb(0, 120, 35);

        // ??????? Fonts ???????
        private readonly Font _fTitle     = new Font("Segoe UI", 26, FontStyle.Bold);
        private readonly Font _fSubtitle  = new Font("Segoe UI", 12);
        private readonly Font _fBody      = new Font("Segoe UI", 10);
        private readonly Font _fBodySmall = new Font("Segoe UI", 9);
        private readonly Font _fMono      = new Font("Consolas", 9.5f);
        private readonly Font _fMonoSmall = new Font("Consolas", 8.5f);
        private readonly Font _fBtn       = new Font("Segoe UI Semibold", 10);
        private readonly Font _fAscii     = new Font("Consolas", 7.5f);
        private readonly Font _fHeader    = new Font("Consolas", 10f);

        /// <summary>
        /// Opened by OpenUrl when a repository link is clicked on the first or last page.
        /// </summary>
        private const string GitHubUrl = "https://github.com/jdoe-dev/NetNIX";
        /// <summary>
        /// Opened by OpenUrl when a website link is clicked on the first or last page.
        /// </summary>
        private const string WebsiteUrl = "https://netnix.example";

        // ??????? State ???????
        private int    _step;
        /// <summary>
        /// Default target folder under the local application data folder. The page 4 text box
        /// overwrites it with its trimmed text on every edit.
        /// </summary>
        private string _installPath  = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "NetNIX");
        private bool   _createShortcut = true;
        private bool   _createStartMenu = true;
        /// <summary>
        /// True while RunInstall is working. It blocks the Back click handler and makes ShowStep
        /// disable Back.
        /// </summary>
        private bool   _installing;
        /// <summary>
        /// A new source is created for each RunInstall. Cancel signals it before it exits the
        /// application, and the install's delays and per-entry checks observe it.
        /// </summary>
        private CancellationTokenSource? _cts;

        /// <summary>
        /// One slot per page, filled by MakePage. ShowStep reads all seven slots, so an unfilled
        /// slot would throw a NullReferenceException.
        /// </summary>
        private readonly Panel[] _pages = new Panel[7];
        /// <summary>
        /// Assigned in BuildPage1_Gpl and BuildPage2_Eula. UpdateNextEnabled still reads these with
        /// ?. and treats null as unchecked.
        /// </summary>
        private CheckBox _chkGpl = null!;
        private CheckBox _chkEula = null!;

        // ??????? Controls ???????
        private Button    _btnCancel  = null!;
        private Button    _btnBack    = null!;
        private Button    _btnNext    = null!;
        private Panel     _bottomBar  = null!;
        private RichTextBox _rtbLog   = null!;
        private Label     _lblProgress = null!;
        private Panel     _barOuter   = null!;
        private Panel     _barInner   = null!;

        /// <summary>
        /// Container released in Dispose. No components are added to it in this form.
        /// </summary>
        private System.ComponentModel.IContainer? components;

        // ??????? DPI scale factor ???????
        private readonly float _dpiScale;

        /// <summary>
        /// Builds the whole UI up front. The order matters: the DPI factor must exist before any
        /// Build call uses D, and all pages must exist before ShowStep.
        /// </summary>
        public Form1()
        {
            // Sets the base form properties first. CreateGraphics on the next line then reads the
            // DPI of the form's device.
            InitializeComponent();
            using var g = CreateGraphics();
            // For example, 144 DPI gives 1.5, so D(52) becomes 78.
            _dpiScale = g.DpiX / 96f;

            BackColor  = BgDark;
            ForeColor  = AccentGreen;
            // Double buffering cuts down flicker when pages swap and the progress bar resizes.
            DoubleBuffered = true;

            // The bar is added before the pages. Each page then fills whatever space the bar
            // leaves.
            BuildBottomBar();
            BuildPage0_Welcome();
            BuildPage1_Gpl();
            BuildPage2_Eula();
            BuildPage3_Info();
            BuildPage4_Location();
            BuildPage5_Progress();
            BuildPage6_Done();
            // WinForms docks controls starting from the back of the z-order. Sending the bar to
            // the back makes it claim its bottom strip before the Fill-docked pages take the rest.
            _bottomBar.SendToBack();

            // Starts on the welcome page, which sets the button texts and enabled states.
            ShowStep(0);
        }

        /// <summary>Scale an integer pixel value by the current DPI factor.</summary>
        private int D(int v) => (int)(v * _dpiScale);

        // ?? Bottom button bar ????????????????????????????????????????????????

        private void BuildBottomBar()
        {
            // Bar and button sizes, already scaled for DPI.
            int barH = D(52);
            int btnW = D(130);
            int btnH = D(34);
            int gap  = D(10);
            int pad  = D(14);
            // Centres the buttons in the part of the bar below its one-pixel top edge. At 100%
            // this is (52 - 1 - 34) / 2 + 1 = 9 with integer division.
            int btnY = (barH - 1 - btnH) / 2 + 1;

            // Docked to the bottom so it spans the form width at a fixed height.
            _bottomBar = new Panel { Dock = DockStyle.Bottom, Height = barH, BackColor = BgBar };

            // The x coordinate of 0 is a placeholder. The Layout handler below sets the real
            // positions.
            _btnNext = Btn("Next  ?");
            _btnNext.Bounds = new Rectangle(0, btnY, btnW, btnH);
            _btnNext.Anchor = AnchorStyles.Right | AnchorStyles.Bottom;
            // The async lambda awaits OnNext, so the install runs on the UI thread between its
            // awaits.
            _btnNext.Click += async (_, _) => await OnNext();

            _btnBack = Btn("?  Back");
            _btnBack.Bounds = new Rectangle(0, btnY, btnW, btnH);
            _btnBack.Anchor = AnchorStyles.Right | AnchorStyles.Bottom;
            // Back only moves one page down and is ignored during an install, even if the button
            // is somehow enabled.
            _btnBack.Click += (_, _) => { if (_step > 0 && !_installing) ShowStep(_step - 1); };

            _btnCancel = Btn("Cancel");
            _btnCancel.Bounds = new Rectangle(0, btnY, btnW, btnH);
            _btnCancel.Anchor = AnchorStyles.Right | AnchorStyles.Bottom;
            // Signals any running install to stop, then quits the whole application.
            _btnCancel.Click += (_, _) => { _cts?.Cancel(); Application.Exit(); };

            // Places the buttons right to left from the bar's right edge. On an 820-pixel bar at
            // 100%: Next at x=676, Back at 536, Cancel at 396.
            _bottomBar.Layout += (_, _) =>
            {
                int x = _bottomBar.ClientSize.Width - pad;
                _btnNext.Location  = new Point(x - btnW, btnY); x -= btnW + gap;
                _btnBack.Location  = new Point(x - btnW, btnY); x -= btnW + gap;
                _btnCancel.Location = new Point(x - btnW, btnY);
                // Sizes are set again on every layout pass, so the buttons keep their scaled size.
                _btnNext.Size   = new Size(btnW, btnH);
                _btnBack.Size   = new Size(btnW, btnH);
                _btnCancel.Size = new Size(btnW, btnH);
            };

            // One-pixel green line along the top of the bar.
            var topEdge = new Panel { Dock = DockStyle.Top, Height = 1, BackColor = SepColor };
            _bottomBar.Controls.Add(topEdge);
            _bottomBar.Controls.Add(_btnCancel);
            _bottomBar.Controls.Add(_btnBack);
            _bottomBar.Controls.Add(_btnNext);
            // The bar becomes a child of the form. The constructor later sends it to the back for
            // docking.
            Controls.Add(_bottomBar);
        }

        /// <summary>
        /// Factory for the flat, green-bordered button style used in the bottom bar, with its own
        /// hover and pressed colours.
        /// </summary>
        private Button Btn(string text) => new Button
        {
            Text = text, Font = _fBtn,
            ForeColor = AccentGreen, BackColor = Color.FromArgb(30, 30, 36),
            FlatStyle = FlatStyle.Flat, Cursor = Cursors.Hand,
            FlatAppearance = { BorderColor = AccentDimGreen, BorderSize = 1,
                MouseOverBackColor = Color.FromArgb(36, 50, 36),
                MouseDownBackColor = Color.FromArgb(20, 60, 20) }
        };

        // ??????????????????????????????????????????????????????????????????????
        // PAGE 0 ? Welcome (with background image)
        // ??????????????????????????????????????????????????????????????????????
        private void BuildPage0_Welcome()
        {
            // Registers this panel as page 0. Padding is cleared so the background image reaches
            // the page edges.
            var p = MakePage(0);
            p.Padding = Padding.Empty;

            // Background tiled panel with semi-transparent overlay
            var bgPanel = new TiledOverlayPanel(Properties.Resources.BG1, Color.FromArgb(180, 8, 8, 10))
            {
                Dock = DockStyle.Fill
            };

            // Footer pieces ? built bottom-up with DockStyle.Bottom so the last
            // docked control added ends up at the very bottom.
            var lblCopy = new Label
            {
                Text = "© 2026 Jane Doe",
                Font = _fBodySmall, ForeColor = TextSecondary, BackColor = Color.Transparent,
                Dock = DockStyle.Bottom, Height = D(20), TextAlign = ContentAlignment.MiddleCenter
            };

            // The website link gets its own underlined copy of the small body font.
            var lblSite = new LinkLabel
            {
                Text = "netnix.example",
                Font = new Font(_fBodySmall, FontStyle.Underline),
                LinkColor = AccentGreen, ActiveLinkColor = AccentGreen, VisitedLinkColor = AccentGreen,
                BackColor = Color.Transparent,
                Dock = DockStyle.Bottom, Height = D(20), TextAlign = ContentAlignment.MiddleCenter
            };
            // Makes the whole text of the label clickable.
            lblSite.LinkArea = new LinkArea(0, lblSite.Text.Length);
            lblSite.LinkClicked += (_, _) => OpenUrl(WebsiteUrl);

            // The repository link, shown in cyan.
            var lblGH = new LinkLabel
            {
                Text = "★  github.com/jdoe-dev/NetNIX",
                Font = _fBodySmall,
                LinkColor = AccentCyan, ActiveLinkColor = AccentGreen, VisitedLinkColor = AccentCyan,
                BackColor = Color.Transparent,
                Dock = DockStyle.Bottom, Height = D(28), TextAlign = ContentAlignment.MiddleCenter
            };
            // The link starts at index 3, after the star and two spaces, and covers the next 26
            // characters, which is the rest of the text.
            lblGH.LinkArea = new LinkArea(3, 26);
            lblGH.LinkClicked += (_, _) => OpenUrl(GitHubUrl);

            // Amber notice line above the links.
            var lblWip = new Label
            {
                Text = "⚠  Work in progress — network package repository coming soon",
                Font = _fBodySmall, ForeColor = AccentAmber, BackColor = Color.Transparent,
                Dock = DockStyle.Bottom, Height = D(24), TextAlign = ContentAlignment.MiddleCenter
            };

            // Fill-docked intro text. Its padding keeps the centred lines clear of the side edges.
            var lblIntro = new Label
            {
                Text = "This wizard will guide you through the installation of NetNIX.\n\n" +
                       "NetNIX is a self-contained virtual UNIX-like operating environment\n" +
                       "powered by .NET 8 — open, hackable, and fully yours.\n\n" +
                       "Click Next to continue.",
                Font = _fBody, ForeColor = TextPrimary, BackColor = Color.Transparent,
                Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter,
                Padding = new Padding(D(40), D(10), D(40), D(10))
            };

            // Centred logo block (using both sub-title and title + ASCII art)
            var lblSubtitle = new Label
            {
                Text = "A .NET/C# powered UNIX simulator environment",
                Font = _fSubtitle, ForeColor = AccentCyan, BackColor = Color.Transparent,
                Dock = DockStyle.Top, Height = D(30), TextAlign = ContentAlignment.MiddleCenter
            };

            // The top padding pushes the title text down inside its fixed height.
            var lblTitle = new Label
            {
                Text = "NetNIX",
                Font = _fTitle, ForeColor = AccentGreen, BackColor = Color.Transparent,
                Dock = DockStyle.Top, Height = D(54), TextAlign = ContentAlignment.MiddleCenter,
                Padding = new Padding(0, D(8), 0, 0)
            };

            // Fixed-height monospace art, aligned to its bottom edge so it sits just above the
            // title.
            var lblAscii = new Label
            {
                AutoSize = false,
                Dock = DockStyle.Top,
                Height = D(110),
                Font = _fAscii, ForeColor = AccentGreen, BackColor = Color.Transparent,
                TextAlign = ContentAlignment.BottomCenter,
                Text =
                    " ????   ????????????????????????   ?????????  ???\r\n" +
                    " ?????  ?????????????????????????  ??????????????\r\n" +
                    " ?????? ?????????     ???   ?????? ?????? ??????\r\n" +
                    " ????????????????     ???   ????????????? ??????\r\n" +
                    " ??? ??????????????   ???   ??? ????????????? ???\r\n" +
                    " ???  ?????????????   ???   ???  ???????????  ???"
            };

            // Transparent gap above the logo block.
            var spacer = new Panel { Dock = DockStyle.Top, Height = D(20), BackColor = Color.Transparent };

            // Add controls to the bgPanel (order = bottom-up for DockStyle.Bottom stacking)
            bgPanel.Controls.Add(lblCopy);
            // Each control is added to bgPanel in turn. For the Top-docked ones, the one added
            // last docks first.
            bgPanel.Controls.Add(lblSite);
            bgPanel.Controls.Add(lblGH);
            bgPanel.Controls.Add(lblWip);
            bgPanel.Controls.Add(lblIntro);       // DockStyle.Fill fills remaining space
            // Added in reverse of their on-screen order: spacer, art, title, subtitle from top
            // down.
            bgPanel.Controls.Add(lblSubtitle);
            bgPanel.Controls.Add(lblTitle);
            bgPanel.Controls.Add(lblAscii);
            // Added last, so it docks first and is the top-most element.
            bgPanel.Controls.Add(spacer);          // top spacer pushes logo down a bit

            // The overlay panel fills the whole page.
            p.Controls.Add(bgPanel);
        }

        // ??????????????????????????????????????????????????????????????????????
        // PAGE 1 ? GPL License
        // ??????????????????????????????????????????????????????????????????????
        private void BuildPage1_Gpl()
        {
            // Page 1 shows the GPL text and holds the first acceptance checkbox.
            var p = MakePage(1);
            // The header mimics a shell prompt running a pager on the license file.
            var header = MakeHeader("less /usr/share/doc/netnix/COPYING");

            // A read-only, non-tabbable text box for the license. A fixed message is shown if the
            // resource is null.
            var rtb = new RichTextBox
            {
                Dock = DockStyle.Fill, ReadOnly = true,
                BackColor = BgCard, ForeColor = AccentGreen,
                Font = _fMonoSmall, BorderStyle = BorderStyle.None,
                Padding = new Padding(D(12)), WordWrap = true, ScrollBars = RichTextBoxScrollBars.Vertical,
                TabStop = false,
                Text = Properties.Resources.GplLicense ?? "GPLv3 license text not found."
            };

            // Next stays disabled on step 1 until this box is checked. Its state survives moving
            // back and forth between pages.
            _chkGpl = new CheckBox
            {
                Text = "  I accept the terms of the GNU General Public License v3",
                Font = _fBody, ForeColor = AccentAmber,
                Dock = DockStyle.Fill, Padding = new Padding(D(12), 0, 0, 0)
            };
            // Re-checks whether Next may be enabled every time the box is toggled.
            _chkGpl.CheckedChanged += (_, _) => UpdateNextEnabled();

            // Holds the checkbox at the bottom of the page.
            var chkPanel = new Panel { Dock = DockStyle.Bottom, Height = D(40), BackColor = Color.FromArgb(20, 20, 24) };
            var chkBorder = new Panel { Dock = DockStyle.Top, Height = 1, BackColor = SepColor };
            // The border strip is added last, so it docks first at the top of the panel. The
            // checkbox then fills what remains.
            chkPanel.Controls.Add(_chkGpl);
            chkPanel.Controls.Add(chkBorder);

            // The text box is added first and docks last, so it takes the space between the header
            // and the checkbox panel.
            p.Controls.Add(rtb);
            p.Controls.Add(chkPanel);
            p.Controls.Add(header);
        }

        // ??????????????????????????????????????????????????????????????????????
        // PAGE 2 ? EULA
        // ??????????????????????????????????????????????????????????????????????
        private void BuildPage2_Eula()
        {
            // Page 2 mirrors page 1, with the EULA text and the warranty checkbox.
            var p = MakePage(2);
            var header = MakeHeader("less /usr/share/doc/netnix/EULA");

            // Shows a fixed message if the EULA resource is null.
            var rtb = new RichTextBox
            {
                Dock = DockStyle.Fill, ReadOnly = true,
                BackColor = BgCard, ForeColor = AccentGreen,
                Font = _fMonoSmall, BorderStyle = BorderStyle.None,
                Padding = new Padding(D(12)), WordWrap = true, ScrollBars = RichTextBoxScrollBars.Vertical,
                TabStop = false,
                Text = Properties.Resources.Eula ?? "EULA text not found."
            };

            // Gates Next on step 2, the same way _chkGpl gates step 1.
            _chkEula = new CheckBox
            {
                Text = "  I understand this software is provided with no warranty",
                Font = _fBody, ForeColor = AccentAmber,
                Dock = DockStyle.Fill, Padding = new Padding(D(12), 0, 0, 0)
            };
            // Toggling re-runs the check, which only acts while step 2 is showing.
            _chkEula.CheckedChanged += (_, _) => UpdateNextEnabled();

            // Same bottom panel layout as page 1.
            var chkPanel = new Panel { Dock = DockStyle.Bottom, Height = D(40), BackColor = Color.FromArgb(20, 20, 24) };
            var chkBorder = new Panel { Dock = DockStyle.Top, Height = 1, BackColor = SepColor };
            // Checkbox fills the panel below the separator strip.
            chkPanel.Controls.Add(_chkEula);
            chkPanel.Controls.Add(chkBorder);

            // Text box fills the space between the header and the checkbox panel.
            p.Controls.Add(rtb);
            p.Controls.Add(chkPanel);
            p.Controls.Add(header);
        }

        // ??????????????????????????????????????????????????????????????????????
        // PAGE 3 ? Info / README
        // ??????????????????????????????????????????????????????????????????????
        private void BuildPage3_Info()
        {
            // Page 3 is a read-only README with no gate on Next.
            var p = MakePage(3);
            var header = MakeHeader("cat /usr/share/doc/netnix/README");

            // Wrapping is off and both scroll bars are on, so the fixed-width box drawing keeps
            // its columns in the monospace font.
            var rtb = new RichTextBox
            {
                Dock = DockStyle.Fill, ReadOnly = true,
                BackColor = BgCard, ForeColor = AccentGreen,
                Font = _fMono, BorderStyle = BorderStyle.None,
                Padding = new Padding(D(14)), WordWrap = false, ScrollBars = RichTextBoxScrollBars.Both,
                TabStop = false,
                Text =
@"????????????????????????????????????????????????????????????????
?                      NetNIX  —  README                      ?
????????????????????????????????????????????????????????????????
?                                                              ?
?  NetNIX is a self-contained, virtual UNIX-like operating     ?
?  environment that runs inside a .NET 8 console application.  ?
?                                                              ?
?  WHAT YOU GET                                                ?
?  ????????????                                                ?
?  • A virtual file system stored in a single zip archive      ?
?  • Multi-user login with password authentication             ?
?  • A UNIX-style shell (nsh) with builtins & script commands  ?
?  • User/group permissions modeled after Linux                ?
?  • Dynamically compiled C# scripts as executable commands    ?
?  • A package manager (npak) for installing apps & libraries  ?
?  • Host filesystem mounting, import & export capabilities    ?
?  • A security sandbox preventing direct host access          ?
?                                                              ?
?  COMMANDS                                                    ?
?  ????????                                                    ?
?  Files:    ls  cat  cp  mv  rm  mkdir  touch  find  grep     ?
?  Text:     head  tail  wc  tee  echo                         ?
?  System:   whoami  id  uname  hostname  date  env  du  df    ?
?  Network:  curl  wget  fetch                                 ?
?  Archives: zip  unzip  mount  umount  export  importfile     ?
?  Packages: npak install | remove | list | info               ?
?  Users:    adduser  deluser  passwd  su  sudo  useradd       ?
?  Editors:  edit  write                                       ?
?  Help:     man <topic>  help  man --list                     ?
?                                                              ?
?  SCRIPTING                                                   ?
?  ?????????                                                   ?
?  Write C# scripts, save them to /bin, and run them as        ?
?  commands. #include <netlib> for library support. Scripts     ?
?  are sandboxed — see ""man api"" after installation.         ?
?                                                              ?
?  FILESYSTEM                                                  ?
?  ??????????                                                  ?
?  Standard UNIX layout: /bin /etc /home /lib /tmp             ?
?  Persists to: %APPDATA%\NetNIX\rootfs.zip                    ?
?                                                              ?
?  See the full readme.txt after installation for the          ?
?  complete user guide, FAQ & troubleshooting.                 ?
?                                                              ?
????????????????????????????????????????????????????????????????"
            };
            // The header is added last, so it docks at the top and the text fills the rest.
            p.Controls.Add(rtb);
            p.Controls.Add(header);
        }

        // ??????????????????????????????????????????????????????????????????????
        // PAGE 4 ? Install Location
        // ??????????????????????????????????????????????????????????????????????
        private void BuildPage4_Location()
        {
            // Page 4 collects the target folder and the shortcut choices that RunInstall reads.
            var p = MakePage(4);
            // The header mimics a configure command with a prefix option.
            var header = MakeHeader("configure --prefix=<path>");

            // Empty gap between the header and the path label.
            var pathSpacer = new Panel { Dock = DockStyle.Top, Height = D(50), BackColor = Color.Transparent };
            // Amber caption above the path input.
            var lblPath = new Label
            {
                Text = "  Installation directory:", Font = _fBody, ForeColor = AccentAmber,
                Dock = DockStyle.Top, Height = D(28)
            };

            // Starts with the default path held in _installPath.
            var txtPath = new TextBox
            {
                Text = _installPath, Font = _fMono, ForeColor = AccentGreen,
                BackColor = Color.FromArgb(18, 18, 22), BorderStyle = BorderStyle.FixedSingle,
                Dock = DockStyle.Fill
            };
            // Each edit immediately updates _installPath with surrounding whitespace trimmed. No
            // other checks are made on the path here.
            txtPath.TextChanged += (_, _) => _installPath = txtPath.Text.Trim();

            // The browse button sits at the right edge of the path row.
            var btnBrowse = new Button
            {
                Text = "...", Font = _fBtn, ForeColor = AccentGreen,
                BackColor = Color.FromArgb(30, 30, 36),
                FlatStyle = FlatStyle.Flat, Dock = DockStyle.Right, Width = D(50),
                Cursor = Cursors.Hand,
                FlatAppearance = { BorderColor = AccentDimGreen }
            };

            // A row panel with padding that holds the text box and the browse button.
            var txtPanel = new Panel { Dock = DockStyle.Top, Height = D(36),
                                       Padding = new Padding(D(8), D(2), D(8), D(2)) };
            txtPanel.Controls.Add(btnBrowse);
            txtPanel.Controls.Add(txtPath);

            // The dialog opens at the current path. Choosing OK writes into the text box, whose
            // TextChanged handler then updates _installPath.
            btnBrowse.Click += (_, _) =>
            {
                // The using declaration frees the dialog when the handler returns.
                using var folderDlg = new FolderBrowserDialog
                {
                    Description = "Select installation folder",
                    SelectedPath = _installPath
                };
                if (folderDlg.ShowDialog() == DialogResult.OK)
                    txtPath.Text = folderDlg.SelectedPath;
            };

            // Transparent gap between the path row and the checkboxes.
            var chkSpacer = new Panel { Dock = DockStyle.Top, Height = D(24),
                                         BackColor = Color.Transparent };
            // Starts from the current flag value, true by default.
            var chkShortcut = new CheckBox
            {
                Text = "  Create desktop shortcut", Font = _fBody, ForeColor = TextPrimary,
                Checked = _createShortcut, Dock = DockStyle.Top, Height = D(28),
                Padding = new Padding(D(8), 0, 0, 0)
            };
            // Keeps _createShortcut in step with the box, which RunInstall reads.
            chkShortcut.CheckedChanged += (_, _) => _createShortcut = chkShortcut.Checked;

            // Starts from the current flag value, true by default.
            var chkStartMenu = new CheckBox
            {
                Text = "  Create Start Menu shortcut", Font = _fBody, ForeColor = TextPrimary,
                Checked = _createStartMenu, Dock = DockStyle.Top, Height = D(28),
                Padding = new Padding(D(8), 0, 0, 0)
            };
            // Keeps _createStartMenu in step with the box.
            chkStartMenu.CheckedChanged += (_, _) => _createStartMenu = chkStartMenu.Checked;

            // Gap before the info text.
            var spacer = new Panel { Dock = DockStyle.Top, Height = D(18), BackColor = Color.Transparent };

            // Static text. No disk space check is made.
            var info = new Label
            {
                Text = "  Disk space required: ~50 MB\n" +
                       "  Components: NetNIX core + shell\n\n" +
                       "  Click Install to begin.",
                Font = _fBody, ForeColor = TextSecondary,
                Dock = DockStyle.Top, Height = D(80), Padding = new Padding(D(8), 0, 0, 0)
            };

            // Top-docked controls are added bottom-up. The header, added last, ends up top-most,
            // followed by the path label, the path row, the checkboxes and the info text.
            p.Controls.Add(info);
            p.Controls.Add(spacer);
            p.Controls.Add(chkStartMenu);
            p.Controls.Add(chkShortcut);
            p.Controls.Add(chkSpacer);
            p.Controls.Add(txtPanel);
            p.Controls.Add(lblPath);
            p.Controls.Add(pathSpacer);
            p.Controls.Add(header);
        }

        // ??????????????????????????????????????????????????????????????????????
        // PAGE 5 ? Progress
        // ??????????????????????????????????????????????????????????????????????
        private void BuildPage5_Progress()
        {
            // Page 5 shows the progress label, the bar and the log that RunInstall writes to.
            var p = MakePage(5);
            var header = MakeHeader("make install");

            // Label text is replaced by SetProgress on every step.
            _lblProgress = new Label
            {
                Text = "  Preparing installation…",
                Font = _fBody, ForeColor = AccentAmber,
                Dock = DockStyle.Top, Height = D(28),
                Padding = new Padding(D(8), D(4), 0, 0)
            };

            // The outer panel's padding sets the bar's margins. SetProgress subtracts this padding
            // when it works out the bar width.
            _barOuter = new Panel
            {
                Dock = DockStyle.Top, Height = D(24),
                Padding = new Padding(D(12), D(4), D(12), D(4)),
                BackColor = Color.Transparent
            };
            // Dark track that fills the padded area.
            var track = new Panel { Dock = DockStyle.Fill, BackColor = BarTrack };
            _barOuter.Controls.Add(track);
            // The green fill starts at zero width and is docked left. SetProgress widens it.
            _barInner = new Panel { Dock = DockStyle.Left, Width = 0, BackColor = AccentGreen };
            track.Controls.Add(_barInner);

            // Read-only log. Wrapping is off so long paths stay on one line. Log appends coloured
            // lines here.
            _rtbLog = new RichTextBox
            {
                Dock = DockStyle.Fill, ReadOnly = true,
                BackColor = Color.FromArgb(8, 8, 10), ForeColor = AccentGreen,
                Font = _fMonoSmall, BorderStyle = BorderStyle.None,
                Padding = new Padding(8), WordWrap = false,
                ScrollBars = RichTextBoxScrollBars.Both
            };

            // The log is added first, so it fills the space below the header, label and bar.
            p.Controls.Add(_rtbLog);
            p.Controls.Add(_barOuter);
            p.Controls.Add(_lblProgress);
            p.Controls.Add(header);
        }

        // ??????????????????????????????????????????????????????????????????????
        // PAGE 6 ? Done (with background image)
        // ??????????????????????????????????????????????????????????????????????
        private void BuildPage6_Done()
        {
            // Page 6, the completion screen, reached only through ShowStep(6) at the end of a
            // successful install.
            var p = MakePage(6);
            p.Padding = Padding.Empty;

            // Same tiled background as page 0, with a slightly more opaque overlay: alpha 190
            // instead of 180.
            var bgPanel = new TiledOverlayPanel(Properties.Resources.BG1, Color.FromArgb(190, 8, 8, 10))
            {
                Dock = DockStyle.Fill
            };

            // Repository link with the same link range as page 0.
            var lblGH = new LinkLabel
            {
                Text = "★  github.com/jdoe-dev/NetNIX",
                Font = _fBodySmall,
                LinkColor = AccentCyan, ActiveLinkColor = AccentGreen, VisitedLinkColor = AccentCyan,
                BackColor = Color.Transparent,
                Dock = DockStyle.Bottom, Height = D(22), TextAlign = ContentAlignment.MiddleCenter
            };
            // Link covers the 26 characters after the star and two spaces.
            lblGH.LinkArea = new LinkArea(3, 26);
            lblGH.LinkClicked += (_, _) => OpenUrl(GitHubUrl);

            // Amber notice line.
            var lblWip = new Label
            {
                Text = "⚠  Work in progress — star the repo & watch for updates!",
                Font = _fBodySmall, ForeColor = AccentAmber, BackColor = Color.Transparent,
                Dock = DockStyle.Bottom, Height = D(22), TextAlign = ContentAlignment.MiddleCenter
            };

            // Fill-docked message with side padding.
            var lblMsg = new Label
            {
                Text = "NetNIX has been successfully installed.\n\n" +
                       "Launch it from the installation directory or the desktop shortcut.\n" +
                       "A network-based package downloader / application repository\n" +
                       "is coming soon to bring a modern Linux-like experience.\n\n" +
                       "Thank you for choosing NetNIX.",
                Font = _fBody, ForeColor = TextPrimary, BackColor = Color.Transparent,
                Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter,
                Padding = new Padding(D(40), 0, D(40), 0)
            };

            // The check mark glyph uses its own large symbol font.
            var lblCheck = new Label
            {
                Text = "✔", Font = new Font("Segoe UI Symbol", 42, FontStyle.Bold),
                ForeColor = AccentGreen, BackColor = Color.Transparent,
                Dock = DockStyle.Top, Height = D(66), TextAlign = ContentAlignment.BottomCenter
            };

            // Bold heading below the check mark.
            var lblComplete = new Label
            {
                Text = "Installation Complete", Font = new Font("Segoe UI", 22, FontStyle.Bold),
                ForeColor = AccentGreen, BackColor = Color.Transparent,
                Dock = DockStyle.Top, Height = D(40), TextAlign = ContentAlignment.MiddleCenter
            };

            // Top spacer, added last so it is the top-most element.
            var spacer = new Panel { Dock = DockStyle.Top, Height = D(16), BackColor = Color.Transparent };

            // Small credit line, docked to the bottom.
            var lblCopy = new Label
            {
                Text = "© 2026 Jane Doe",
                Font = _fBodySmall, ForeColor = TextSecondary, BackColor = Color.Transparent,
                Dock = DockStyle.Bottom, Height = D(18), TextAlign = ContentAlignment.MiddleCenter
            };

            // Underlined website link covering its whole text.
            var lblSite = new LinkLabel
            {
                Text = "netnix.example",
                Font = new Font(_fBodySmall, FontStyle.Underline),
                LinkColor = AccentGreen, ActiveLinkColor = AccentGreen, VisitedLinkColor = AccentGreen,
                BackColor = Color.Transparent,
                Dock = DockStyle.Bottom, Height = D(18), TextAlign = ContentAlignment.MiddleCenter
            };
            // The whole label text is the link.
            lblSite.LinkArea = new LinkArea(0, lblSite.Text.Length);
            lblSite.LinkClicked += (_, _) => OpenUrl(WebsiteUrl);

            // Same add order as page 0. The spacer, added last, docks first at the top, above the
            // check mark and heading.
            bgPanel.Controls.Add(lblCopy);
            bgPanel.Controls.Add(lblSite);
            bgPanel.Controls.Add(lblGH);
            bgPanel.Controls.Add(lblWip);
            bgPanel.Controls.Add(lblMsg);
            bgPanel.Controls.Add(lblComplete);
            bgPanel.Controls.Add(lblCheck);
            bgPanel.Controls.Add(spacer);

            // The overlay fills the page.
            p.Controls.Add(bgPanel);
        }

        /// <summary>
        /// Creates a hidden Fill-docked page, stores it in _pages at the given index, and adds it
        /// to the form. The index must be 0 to 6, and each builder must use a different one.
        /// </summary>
        private Panel MakePage(int index)
        {
            var p = new Panel
            {
                Dock = DockStyle.Fill, BackColor = BgDark, Visible = false,
                Padding = new Padding(D(10), D(6), D(10), D(6))
            };
            _pages[index] = p;
            Controls.Add(p);
            return p;
        }

        /// <summary>
        /// Builds a page header that looks like a root shell prompt followed by the given command
        /// text.
        /// </summary>
        private Label MakeHeader(string cmd) => new Label
        {
            Text = "  root@netnix:~# " + cmd,
            Font = _fHeader, ForeColor = AccentGreen, BackColor = Color.FromArgb(24, 24, 28),
            Dock = DockStyle.Top, Height = D(30), TextAlign = ContentAlignment.MiddleLeft,
            Padding = new Padding(D(8), 0, 0, 0)
        };

        // ??????? Navigation ???????
        private void ShowStep(int step)
        {
            // _step is set first, because UpdateNextEnabled, called from the switch below, reads
            // it.
            _step = step;
            // Exactly one page stays visible: the one whose index matches step.
            for (int i = 0; i < _pages.Length; i++)
                _pages[i].Visible = (i == step);

            // Cancel is hidden only on the completion page.
            _btnCancel.Visible = step < 6;
            _btnBack.Visible   = true;
            // Back is enabled only on steps 1 to 5 and only when no install is running. Step 5
            // reaches this line while _installing is still false, because RunInstall sets it only
            // after this call.
            _btnBack.Enabled   = step > 0 && step < 6 && !_installing;

            // Sets the Next caption and enabled state for each page. Any other value leaves the
            // button as it was.
            switch (step)
            {
                // The welcome page always allows Next and never Back.
                case 0:
                    _btnNext.Text = "Next  ?"; _btnNext.Enabled = true;
                    _btnBack.Enabled = false;
                    break;
                // Steps 1 and 2 let the checkbox state decide Next, so returning to an already
                // accepted page keeps Next enabled.
                case 1:
                    _btnNext.Text = "Next  ?";
                    UpdateNextEnabled();
                    break;
                case 2:
                    _btnNext.Text = "Next  ?";
                    UpdateNextEnabled();
                    break;
                // README page: Next is always allowed.
                case 3:
                    _btnNext.Text = "Next  ?"; _btnNext.Enabled = true;
                    break;
                // The location page relabels Next as Install. OnNext starts the install from here.
                case 4:
                    _btnNext.Text = "Install"; _btnNext.Enabled = true;
                    break;
                // Next is disabled on the progress page, and RunInstall also disables it.
                case 5:
                    _btnNext.Text = "Install"; _btnNext.Enabled = false;
                    break;
                // Finish exits the application. Back is hidden, and Cancel is hidden above.
                case 6:
                    _btnNext.Text = "Finish"; _btnNext.Enabled = true;
                    _btnBack.Visible = false;
                    break;
            }
        }

        /// <summary>
        /// Acts only on steps 1 and 2. A toggle while another step is showing changes nothing. A
        /// null checkbox makes the comparison false, which disables Next.
        /// </summary>
        private void UpdateNextEnabled()
        {
            if (_step == 1) _btnNext.Enabled = _chkGpl?.Checked == true;
            if (_step == 2) _btnNext.Enabled = _chkEula?.Checked == true;
        }

        /// <summary>
        /// Steps 0 to 3 just advance. Step 4 shows the progress page and awaits the install. Step 6
        /// exits. Step 5 does nothing.
        /// </summary>
        private async Task OnNext()
        {
            if (_step < 4)
            {
                ShowStep(_step + 1);
                return;
            }
            if (_step == 4)
            {
                // The progress page is shown before the install starts, so the log and bar are
                // visible while it runs.
                ShowStep(5);
                await RunInstall();
                return;
            }
            if (_step == 6)
            {
                Application.Exit();
            }
        }

        // ??????? Install logic ???????
        private async Task RunInstall()
        {
            // Sets the flag and disables both buttons first, so the wizard can't be navigated
            // while files are written.
            _installing = true;
            _btnNext.Enabled = false;
            _btnBack.Enabled = false;
            // A fresh token source for this run. Cancel signals it.
            _cts = new CancellationTokenSource();

            try
            {
                // Log writes coloured lines to the page 5 box. Calls without a colour use green.
                Log("NetNIX Installer v1.0", AccentAmber);
                Log("???????????????????????????????????????????????", AccentDimGreen);
                Log("");

                // 1. Determine install path
                SetProgress(5, "Validating target directory…");
                // Logs the target path as typed, after trimming.
                Log($"  Target: {_installPath}");
                // The short pauses pass the token, so a cancel request stops the install at the
                // next pause by throwing OperationCanceledException.
                await Task.Delay(400, _cts.Token);

                // Creates the target folder, including any missing parent folders, when it doesn't
                // exist yet.
                if (!Directory.Exists(_installPath))
                {
                    Log($"  mkdir -p \"{_installPath}\"", AccentCyan);
                    Directory.CreateDirectory(_installPath);
                }
                // An existing folder is used as it is. Files already in it stay unless the archive
                // overwrites them.
                Log("  [OK] Directory ready.", AccentGreen);
                Log("");

                // 2. Write embedded zip to temp and extract
                SetProgress(15, "Extracting Release1.zip …");
                // The archive is embedded as a resource byte array.
                Log("  Extracting embedded archive…");
                await Task.Delay(300, _cts.Token);

                // Reads the embedded release archive.
                var zipBytes = Properties.Resources.Release1;
                // Fixed temp file name. WriteAllBytes replaces any file left there by an earlier
                // run.
                var tempZip = Path.Combine(Path.GetTempPath(), "netnix_release1.zip");
                // The bytes are written to disk because ZipFile.OpenRead opens the archive from a
                // file path.
                File.WriteAllBytes(tempZip, zipBytes);

                // Integer division in KB. For example, 1,500,000 bytes is logged as 1464 KB.
                Log($"  Archive size : {zipBytes.Length / 1024} KB");
                Log("");

                // The using block closes the archive before the temp file is deleted below. An
                // open handle would make that delete fail.
                using (var archive = ZipFile.OpenRead(tempZip))
                {
                    // If the archive is empty the loop never runs, so the division by total never
                    // happens.
                    int total = archive.Entries.Count;
                    int done = 0;
                    foreach (var entry in archive.Entries)
                    {
                        // Checks for cancellation before each entry, so a cancel stops the install
                        // between files.
                        _cts.Token.ThrowIfCancellationRequested();

                        // Each entry path is joined onto the install folder.
                        string dest = Path.Combine(_installPath, entry.FullName);
                        // An entry with an empty Name is a folder entry, whose path ends in a
                        // slash, so only the folder is created.
                        if (string.IsNullOrEmpty(entry.Name))
                        {
                            Directory.CreateDirectory(dest);
                        }
                        else
                        {
                            // Creates the parent folder for a file whose folder has no entry of
                            // its own in the archive.
                            var dir = Path.GetDirectoryName(dest);
                            if (dir != null && !Directory.Exists(dir))
                                Directory.CreateDirectory(dir);
                            // Replaces files that already exist at the destination.
                            entry.ExtractToFile(dest, overwrite: true);
                        }

                        done++;
                        // Extraction fills the range 15 to 85%. For example, entry 50 of 200 gives
                        // 15 + (int)17.5 = 32.
                        int pct = 15 + (int)(70.0 * done / total);
                        SetProgress(pct, $"Extracting ({done}/{total}) …");

                        // Only every fifth entry and the last one are logged, which keeps the log
                        // short for large archives.
                        if (done % 5 == 0 || done == total)
                            Log($"  extracting: {entry.FullName}", TextSecondary);

                        // RunInstall runs on the UI thread and its awaits resume there. This pause
                        // every ten entries lets the window repaint the bar and log during the
                        // synchronous extraction.
                        if (done % 10 == 0)
                            await Task.Delay(30, _cts.Token);
                    }
                }

                // The archive was closed at the end of the using block, so the temp copy can be
                // removed.
                File.Delete(tempZip);

                Log("");
                Log("  [OK] All files extracted.", AccentGreen);
                Log("");

                // 3. Shortcuts
                SetProgress(90, "Finishing up…");

                // Shortcut errors are caught and logged as warnings, so a failed shortcut does not
                // fail the install.
                if (_createShortcut)
                {
                    Log("  Creating desktop shortcut…", AccentCyan);
                    try
                    {
                        // May return quietly without making a .lnk. The success line is logged
                        // whenever no exception is thrown.
                        CreateDesktopShortcut();
                        Log("  [OK] Desktop shortcut created.", AccentGreen);
                    }
                    catch (Exception ex)
                    {
                        Log($"  [WARN] {ex.Message}", AccentAmber);
                    }
                }

                // The Start Menu shortcut is handled separately, so one failure doesn't skip the
                // other.
                if (_createStartMenu)
                {
                    Log("  Creating Start Menu shortcut…", AccentCyan);
                    try
                    {
                        // Returns without a shortcut when no .exe is found or the shell scripting
                        // object is missing.
                        CreateStartMenuShortcut();
                        Log("  [OK] Start Menu shortcut created.", AccentGreen);
                    }
                    catch (Exception ex)
                    {
                        Log($"  [WARN] {ex.Message}", AccentAmber);
                    }
                }

                // Short pause before showing 100%. It also honours cancellation.
                await Task.Delay(300, _cts.Token);

                // Moves the bar to full width and sets the final label.
                SetProgress(100, "Installation complete!");
                Log("");
                Log("???????????????????????????????????????????????", AccentDimGreen);
                Log("  ?  NetNIX installed successfully.", AccentGreen);
                Log("");

                // The flag is cleared before the final pause and the switch to the completion
                // page.
                _installing = false;
                await Task.Delay(800, _cts.Token);
                // Shows the completion page: Finish enabled, Back and Cancel hidden.
                ShowStep(6);
            }
            catch (OperationCanceledException)
            {
                // Reached when the token is cancelled during a pause or at an entry check. It logs
                // in red and clears the flag without changing the buttons.
                Log("\n  [ABORTED] Cancelled by user.", Color.Red);
                _installing = false;
            }
            catch (Exception ex)
            {
                // Any other failure, such as an unwritable path or a bad archive, is logged in
                // red.
                Log($"\n  [ERROR] {ex.Message}", Color.Red);
                _installing = false;
                // Back is re-enabled so the user can return to the location page and try again.
                _btnBack.Enabled = true;
            }
        }

        /// <summary>
        /// Uses the first .exe found anywhere under the install folder as the shortcut target.
        /// Which one is found first depends on how the file system lists the files.
        /// </summary>
        private void CreateDesktopShortcut()
        {
            // The current user's desktop folder.
            var desktop = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);

            var exePath = Directory.EnumerateFiles(_installPath, "*.exe", SearchOption.AllDirectories)
                                   .FirstOrDefault();
            if (exePath == null)
            {
                // fallback: create a .url shortcut pointing at the install folder
                var urlPath = Path.Combine(desktop, "NetNIX.url");
                File.WriteAllText(urlPath,
                    $"[InternetShortcut]\r\nURL=file:///{_installPath.Replace('\\', '/')}\r\n");
                return;
            }

            // Use WScript.Shell COM via dynamic (avoids extra NuGet deps)
            var shellType = Type.GetTypeFromProgID("WScript.Shell");
            // Without the shell scripting object, returns without creating anything and without
            // throwing.
            if (shellType == null) return; // WSH unavailable

            // Late-bound COM: the shortcut object's members are resolved at run time through
            // dynamic.
            dynamic shell = Activator.CreateInstance(shellType)!;
            // CreateShortcut returns a shortcut object for that path. Nothing is written until
            // Save.
            dynamic link = shell.CreateShortcut(Path.Combine(desktop, "NetNIX.lnk"));
            link.TargetPath       = exePath;
            link.WorkingDirectory = _installPath;
            // The suffix ",0" selects the first icon resource inside the executable.
            link.IconLocation     = exePath + ",0";
            link.Description      = "NetNIX — .NET UNIX Simulator";
            // Writes the .lnk file, replacing any earlier one with the same name.
            link.Save();
        }

        /// <summary>
        /// Makes a NetNIX subfolder under the user's Start Menu Programs folder, then puts a
        /// shortcut to the first .exe found in it.
        /// </summary>
        private void CreateStartMenuShortcut()
        {
            var startMenu = Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.StartMenu),
                "Programs", "NetNIX");
            // The folder is created before the .exe search, so it exists even when no shortcut is
            // made.
            Directory.CreateDirectory(startMenu);

            var exePath = Directory.EnumerateFiles(_installPath, "*.exe", SearchOption.AllDirectories)
                                   .FirstOrDefault();
            // Unlike the desktop shortcut, there is no fallback when no .exe is found.
            if (exePath == null) return;

            // Same COM lookup as the desktop shortcut.
            var shellType = Type.GetTypeFromProgID("WScript.Shell");
            if (shellType == null) return;

            // Creates the shell object late-bound through dynamic.
            dynamic shell = Activator.CreateInstance(shellType)!;
            dynamic link = shell.CreateShortcut(Path.Combine(startMenu, "NetNIX.lnk"));
            link.TargetPath       = exePath;
            link.WorkingDirectory = _installPath;
            link.IconLocation     = exePath + ",0";
            link.Description      = "NetNIX — .NET UNIX Simulator";
            // Saves NetNIX.lnk inside the Start Menu subfolder.
            link.Save();
        }

        // ??????? Helpers ???????
        private void Log(string msg, Color? c = null)
        {
            // Calls from another thread are passed to the UI thread. Invoke waits until the line
            // has been appended.
            if (InvokeRequired) { Invoke(() => Log(msg, c)); return; }
            // Puts the caret at the end and sets the colour for the text appended next, so each
            // line keeps its own colour.
            _rtbLog.SelectionStart = _rtbLog.TextLength;
            _rtbLog.SelectionColor = c ?? AccentGreen;
            _rtbLog.AppendText(msg + "\n");
            // Keeps the newest line in view.
            _rtbLog.ScrollToCaret();
        }

        private void SetProgress(int pct, string label)
        {
            // Like Log, runs on the UI thread, passing itself over there if needed.
            if (InvokeRequired) { Invoke(() => SetProgress(pct, label)); return; }
            _lblProgress.Text = "  " + label;
            // Track width inside the padding, minus 2. For example, an 800-pixel bar with 12 + 12
            // padding gives 774, so 50% sets the fill to 387.
            int barW = _barOuter.Width - _barOuter.Padding.Horizontal - 2;
            // Percentages outside 0 to 100 aren't clamped here. The callers pass 5 to 100.
            _barInner.Width = (int)(barW * pct / 100.0);
        }

        private static void OpenUrl(string url)
        {
            // UseShellExecute lets the shell open the URL with the default handler. .NET Core
            // defaults it to false. Any failure to start is swallowed.
            try { Process.Start(new ProcessStartInfo(url) { UseShellExecute = true }); }
            catch { /* no browser available */ }
        }

        /// <summary>
        /// Releases the components container, then the base form and its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets the base window: DPI auto-scaling, an 820 by 560 client area, a fixed border with
        /// no maximize button, centred on screen, and the executable's own icon.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            AutoScaleMode = AutoScaleMode.Dpi;
            ClientSize = new Size(820, 560);
            Text = "NetNIX Installer";
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            Icon = Icon.ExtractAssociatedIcon(Application.ExecutablePath);
        }
    }
}
