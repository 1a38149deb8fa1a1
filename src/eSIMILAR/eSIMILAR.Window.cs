/*
 * Builds the application's main window: a static constructor fills shared settings, panels and
 * lookup tables, and the form then adjusts its native window behaviour and restores its saved
 * state when it loads. Most text is fetched from StringTable by numeric key, so several fields
 * share the same looked-up strings. OnFormLoad reads the command line, loads the configuration
 * (the process exits if that fails), restores position, size and layout, sizes or hides every list
 * column, refreshes each panel and sizes the thumbnail image lists. WndProc and CreateParams
 * change how the native window reacts while the IsBusy and IsReady flags are clear. ApplyFont
 * picks the first available font and applies it to the main controls.
 */
namespace eSIMILAR
{
    using CLASS_CONTROL;
    using Microsoft.VisualBasic;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Runtime.Versioning;
    using System.Security.AccessControl;
    using System.Text;
    using System.Windows.Forms;

    public partial class eSIMILAR : Form    
    {
        /// <summary>
        /// Runs once, before the type is first used, so every panel and table here exists before
        /// any form instance loads. If any line throws, for example a failed number parse below,
        /// the runtime wraps it in a TypeInitializationException and the class stays unusable for
        /// the rest of the process.
        /// </summary>
        static eSIMILAR() {
            // Takes the looked-up text, removes every occurrence of a second looked-up string,
            // keeps the first six characters and parses them as an integer. Text shorter than six
            // characters throws ArgumentOutOfRangeException, and non-digit characters throw
            // FormatException.
            CurrentVersion = Convert.ToInt32(StringTable.aij(272667478).Replace(StringTable.aij(272685271), string.Empty).Substring(0, 6));
            // Reads four characters starting at index 9 of the same text, not of the trimmed copy
            // above, so that text must be at least 13 characters long.
            BuildCode = Convert.ToInt32(StringTable.aij(272667478).Substring(9, 4));
            PrimaryPort = 20200;
            SecondaryPort = 20005;
            NameFlagMask = 1;
            ClassMask = 2;
            ThemeColor01 = Color.Black;
            ThemeColor02 = Color.White;
            ThemeColor03 = Color.White;
            ThemeColor04 = Color.LightYellow;
            ThemeColor05 = Color.Lavender;
            ThemeColor06 = Color.LightYellow;
            ThemeColor07 = Color.LightYellow;
            ThemeColor08 = Color.Honeydew;
            ThemeColor09 = Color.Blue;
            ThemeColor10 = Color.Red;
            ThemeColor11 = Color.Gray;
            ThemeColor12 = Color.Green;
            ThemeColor13 = Color.Pink;
            // The first slot is an empty string, so the three looked-up entries sit at indexes 1
            // to 3.
            ImageExtensions = new string[] { string.Empty, StringTable.aij(272667466), StringTable.aij(272667497), StringTable.aij(272667790) };
            Threshold = 0;
            PluginHost = null;
            // Creates three empty slots; OnFormLoad calls GetImageList on slots 0 to 2, so each
            // slot must be filled before the form loads or that call throws
            // NullReferenceException.
            ImageListPlugins = new IconSet[3];
            LargeThumbImages = new ImageList();
            ViewMode = 0;
            ThumbHeight = 0;
            FontPrimary = null;
            FontSecondary = null;
            FontTertiary = null;
            FontQuaternary = null;
            // Starts as a 9-point bold font from a looked-up family name; ApplyFont replaces it
            // with the same size and style in the chosen family.
            FontQuinary = new Font(StringTable.aij(272669820), 9f, FontStyle.Bold);
            // The forty values rise in steps of two within runs that restart at higher bases: 2 to
            // 38, 50 to 60, 70 to 82, 100 to 106 and 120 to 126.
            Counter01 = 2;
            Counter02 = 4;
            Counter03 = 6;
            Counter04 = 8;
            Counter05 = 10;
            Counter06 = 12;
            Counter07 = 14;
            Counter08 = 16;
            Counter09 = 18;
            Counter10 = 20;
            Counter11 = 22;
            Counter12 = 24;
            Counter13 = 26;
            Counter14 = 28;
            Counter15 = 30;
            Counter16 = 32;
            Counter17 = 34;
            Counter18 = 36;
            Counter19 = 38;
            Counter20 = 50;
            Counter21 = 52;
            Counter22 = 54;
            Counter23 = 56;
            Counter24 = 58;
            Counter25 = 60;
            Counter26 = 70;
            Counter27 = 72;
            Counter28 = 74;
            Counter29 = 76;
            Counter30 = 78;
            Counter31 = 80;
            Counter32 = 82;
            Counter33 = 100;
            Counter34 = 102;
            Counter35 = 104;
            Counter36 = 106;
            Counter37 = 120;
            Counter38 = 122;
            Counter39 = 124;
            Counter40 = 126;
            // The panels are created here, so OnFormLoad can read their columns and refresh them
            // without any null checks.
            FileList = new FileListForm(StringTable.aij(272667857));
            FileList2 = new FileListForm2(StringTable.aij(272667846));
            ClassBrowser = new NavigationPanel(StringTable.aij(272667893));
            // Each results form gets its own index from 0 to 2; OnFormLoad loops over exactly
            // these three entries and relies on the array having at least three elements.
            GroupPanels = new ResultsForm[]
            {
                new ResultsForm(StringTable.aij(272667880), 0),
                new ResultsForm(StringTable.aij(272667679), 1),
                new ResultsForm(StringTable.aij(272667699), 2)
            };
            LeftPreview = new ImageViewer(StringTable.aij(272667687));
            RightPreview = new ImageViewer(StringTable.aij(272667741));
            SelectionForm = new ClassSelectionForm();
            ToolPanel = new ToolTipPopup(true);
            IsRunning = false;
            // Joins looked-up separators with zero-padded numbers: 802 padded to four digits gives
            // "0802", 389623 padded to seven gives "0389623", and 10002 padded to six gives
            // "010002".
            CurrentFolder = string.Concat(new string[] { StringTable.aij(272683942), 802.ToString().PadLeft(4, '0'), StringTable.aij(272683977), 389623.ToString().PadLeft(7, '0'), StringTable.aij(272683977), 10002.ToString().PadLeft(6, '0') });
            // Must be set before HelpFilePath and LabelText04, because both lines below
            // concatenate it into their values.
            FileSignature = StringTable.aij(272667768);
            AppTitle = StringTable.aij(272667755);
            // Builds a path under the application's startup folder; a command-line argument with
            // the matching extension replaces it in OnFormLoad.
            HelpFilePath = Application.StartupPath + StringTable.aij(272685231) + FileSignature + StringTable.aij(272668056);
            LabelText04 = FileSignature + StringTable.aij(272668039);
            LabelText05 = StringTable.aij(272668082);
            LabelText06 = StringTable.aij(272668127);
            // Defaults to the startup folder; OnFormLoad replaces it with the folder of a matching
            // command-line file.
            LabelText07 = Application.StartupPath;
            LabelText08 = string.Empty;
            CurrentFilePath = StringTable.aij(272668136);
            IsBusy2 = false;
            IsBusyFlag = false;
            LastDialogResult = DialogResult.OK;
            ScanCounter = 0;
            IsCompareMode = false;
            IsEnabledState = true;
            IsRecursive = false;
            // Three lists start empty rather than null, so code that adds to them needs no null
            // check.
            AllListItems = new List<ListViewItem>();
            FilteredListItems = new List<ListViewItem>();
            ClusterGroups = new List<FolderNode>();
            ClearPendingAfterPaste = false;
            IsFilterActive = false;
            IsLoaded = false;
            IsResizing = false;
            CurrentNode = null;
            // Every flag in RequiredAttributes is also set here; this mask adds SparseFile,
            // Compressed and Encrypted on top of those five.
            IgnoredAttributes = FileAttributes.ReadOnly | FileAttributes.Hidden | FileAttributes.System | FileAttributes.Directory | FileAttributes.Archive | FileAttributes.SparseFile | FileAttributes.Compressed | FileAttributes.Encrypted;
            RequiredAttributes = FileAttributes.ReadOnly | FileAttributes.Hidden | FileAttributes.System | FileAttributes.Directory | FileAttributes.Archive;
            // Each top-level entry has 0 as its fourth argument and an id that is a multiple of
            // 100000000, except the first, whose id is 1000000. Each entry with true as its sixth
            // argument carries an earlier entry's id as its fourth argument and adds n times
            // 1000000 to it, for example 301000000 under 300000000; the values 499000000 and
            // 899000000 break that sequence. The array ends with an entry of zeros, false flags
            // and empty strings.
            ClassTreeRoots = new ClassControl.ClassNode[]
            {
                new ClassControl.ClassNode(1, StringTable.aij(272667931), true, 0ul, 1000000ul, false, string.Empty),
                new ClassControl.ClassNode(1, StringTable.aij(272667912), true, 0ul, 100000000ul, false, string.Empty),
                new ClassControl.ClassNode(1, StringTable.aij(272667943), true, 100000000ul, 103000000ul, true, StringTable.aij(272668030)),
                new ClassControl.ClassNode(1, StringTable.aij(272668005), true, 100000000ul, 104000000ul, true, StringTable.aij(272668342)),
                new ClassControl.ClassNode(1, StringTable.aij(272668349), true, 100000000ul, 105000000ul, true, StringTable.aij(272668366)),
                new ClassControl.ClassNode(1, StringTable.aij(272668405), true, 100000000ul, 106000000ul, true, StringTable.aij(272668160)),
                new ClassControl.ClassNode(1, StringTable.aij(272668175), true, 100000000ul, 107000000ul, true, StringTable.aij(272668248)),
                new ClassControl.ClassNode(1, StringTable.aij(272668235), true, 100000000ul, 108000000ul, true, StringTable.aij(272668564)),
                new ClassControl.ClassNode(1, StringTable.aij(272668559), true, 100000000ul, 109000000ul, true, StringTable.aij(272684388)),
                new ClassControl.ClassNode(1, StringTable.aij(272668634), true, 100000000ul, 110000000ul, true, StringTable.aij(272668655)),
                new ClassControl.ClassNode(1, StringTable.aij(272668442), true, 100000000ul, 111000000ul, true, StringTable.aij(272668453)),
                new ClassControl.ClassNode(1, StringTable.aij(272668496), true, 100000000ul, 112000000ul, true, StringTable.aij(272664721)),
                new ClassControl.ClassNode(1, StringTable.aij(272664732), true, 100000000ul, 113000000ul, true, StringTable.aij(272664745)),
                new ClassControl.ClassNode(1, StringTable.aij(272664798), true, 100000000ul, 114000000ul, true, StringTable.aij(272689555)),
                new ClassControl.ClassNode(1, StringTable.aij(272664811), true, 0ul, 200000000ul, false, string.Empty),
                new ClassControl.ClassNode(1, StringTable.aij(272664582), true, 200000000ul, 201000000ul, true, StringTable.aij(272664665)),
                new ClassControl.ClassNode(1, StringTable.aij(272664644), true, 200000000ul, 202000000ul, true, StringTable.aij(272664977)),
                new ClassControl.ClassNode(1, StringTable.aij(272664961), true, 200000000ul, 203000000ul, true, StringTable.aij(272665050)),
                new ClassControl.ClassNode(1, StringTable.aij(272665025), true, 200000000ul, 204000000ul, true, StringTable.aij(272664848)),
                new ClassControl.ClassNode(1, StringTable.aij(272664834), true, 200000000ul, 205000000ul, true, StringTable.aij(272664879)),
                new ClassControl.ClassNode(1, StringTable.aij(272664922), true, 200000000ul, 206000000ul, true, StringTable.aij(272665239)),
                new ClassControl.ClassNode(1, StringTable.aij(272665218), true, 200000000ul, 207000000ul, true, StringTable.aij(272665297)),
                new ClassControl.ClassNode(1, StringTable.aij(272665308), true, 0ul, 300000000ul, false, string.Empty),
                new ClassControl.ClassNode(1, StringTable.aij(272665335), true, 300000000ul, 301000000ul, true, StringTable.aij(272665148)),
                new ClassControl.ClassNode(1, StringTable.aij(272665130), true, 300000000ul, 302000000ul, true, StringTable.aij(272665201)),
                new ClassControl.ClassNode(1, StringTable.aij(272665193), true, 300000000ul, 303000000ul, true, StringTable.aij(272665524)),
                new ClassControl.ClassNode(1, StringTable.aij(272665507), true, 300000000ul, 304000000ul, true, StringTable.aij(272665586)),
                new ClassControl.ClassNode(1, StringTable.aij(272665593), true, 300000000ul, 305000000ul, true, StringTable.aij(272665356)),
                new ClassControl.ClassNode(1, StringTable.aij(272665407), true, 300000000ul, 306000000ul, true, StringTable.aij(272684691)),
                new ClassControl.ClassNode(1, StringTable.aij(272665412), true, 300000000ul, 307000000ul, true, StringTable.aij(272665745)),
                new ClassControl.ClassNode(1, StringTable.aij(272665729), true, 300000000ul, 308000000ul, true, StringTable.aij(272665768)),
                new ClassControl.ClassNode(1, StringTable.aij(272665815), true, 300000000ul, 309000000ul, true, StringTable.aij(272665624)),
                new ClassControl.ClassNode(1, StringTable.aij(272665612), true, 300000000ul, 310000000ul, true, StringTable.aij(272665679)),
                new ClassControl.ClassNode(1, StringTable.aij(272665722), true, 0ul, 400000000ul, false, string.Empty),
                new ClassControl.ClassNode(1, StringTable.aij(272666011), true, 400000000ul, 401000000ul, true, StringTable.aij(272666048)),
                new ClassControl.ClassNode(1, StringTable.aij(272666101), true, 400000000ul, 402000000ul, true, StringTable.aij(272665918)),
                new ClassControl.ClassNode(1, StringTable.aij(272665893), true, 400000000ul, 403000000ul, true, StringTable.aij(272665962)),
                new ClassControl.ClassNode(1, StringTable.aij(272666257), true, 400000000ul, 404000000ul, true, StringTable.aij(272666332)),
                new ClassControl.ClassNode(1, StringTable.aij(272666315), true, 400000000ul, 405000000ul, true, StringTable.aij(272666168)),
                new ClassControl.ClassNode(1, StringTable.aij(272666155), true, 400000000ul, 406000000ul, true, StringTable.aij(272666216)),
                new ClassControl.ClassNode(1, StringTable.aij(272666522), true, 400000000ul, 499000000ul, true, StringTable.aij(272666543)),
                new ClassControl.ClassNode(1, StringTable.aij(272666590), true, 0ul, 500000000ul, false, string.Empty),
                new ClassControl.ClassNode(1, StringTable.aij(272666619), true, 500000000ul, 501000000ul, true, StringTable.aij(272666418)),
                new ClassControl.ClassNode(1, StringTable.aij(272666425), true, 500000000ul, 502000000ul, true, StringTable.aij(272666482)),
                new ClassControl.ClassNode(1, StringTable.aij(272666466), true, 500000000ul, 503000000ul, true, StringTable.aij(272662705)),
                new ClassControl.ClassNode(1, StringTable.aij(272662716), true, 500000000ul, 504000000ul, true, StringTable.aij(272662775)),
                new ClassControl.ClassNode(1, StringTable.aij(272662754), true, 500000000ul, 505000000ul, true, StringTable.aij(272662589)),
                new ClassControl.ClassNode(1, StringTable.aij(272662568), true, 0ul, 600000000ul, false, StringTable.aij(272662643)),
                new ClassControl.ClassNode(1, StringTable.aij(272662626), true, 0ul, 700000000ul, false, StringTable.aij(272662941)),
                new ClassControl.ClassNode(1, StringTable.aij(272662960), true, 0ul, 800000000ul, false, string.Empty),
                new ClassControl.ClassNode(1, StringTable.aij(272662995), true, 800000000ul, 801000000ul, true, StringTable.aij(272662802)),
                new ClassControl.ClassNode(1, StringTable.aij(272662809), true, 800000000ul, 802000000ul, true, StringTable.aij(272662864)),
                new ClassControl.ClassNode(1, StringTable.aij(272662854), true, 800000000ul, 803000000ul, true, StringTable.aij(272663199)),
                new ClassControl.ClassNode(1, StringTable.aij(272663178), true, 800000000ul, 804000000ul, true, StringTable.aij(272663235)),
                new ClassControl.ClassNode(1, StringTable.aij(272663246), true, 800000000ul, 805000000ul, true, StringTable.aij(272663093)),
                new ClassControl.ClassNode(1, StringTable.aij(272663072), true, 800000000ul, 806000000ul, true, StringTable.aij(272683823)),
                new ClassControl.ClassNode(1, StringTable.aij(272663159), true, 800000000ul, 807000000ul, true, StringTable.aij(272663434)),
                new ClassControl.ClassNode(1, StringTable.aij(272663473), true, 800000000ul, 899000000ul, true, StringTable.aij(272663492)),
                new ClassControl.ClassNode(1, StringTable.aij(272663537), true, 0ul, 900000000ul, false, StringTable.aij(272663318)),
                new ClassControl.ClassNode(1, StringTable.aij(272663297), true, 0ul, 1000000000ul, false, StringTable.aij(272663332)),
                new ClassControl.ClassNode(1, StringTable.aij(272663379), true, 0ul, 1100000000ul, false, string.Empty),
                new ClassControl.ClassNode(1, StringTable.aij(272663414), true, 1100000000ul, 1101000000ul, true, StringTable.aij(272663691)),
                new ClassControl.ClassNode(1, StringTable.aij(272663738), true, 1100000000ul, 1102000000ul, true, StringTable.aij(272663757)),
                new ClassControl.ClassNode(1, StringTable.aij(272663800), true, 1100000000ul, 1103000000ul, true, StringTable.aij(272663609)),
                new ClassControl.ClassNode(1, StringTable.aij(272663592), true, 0ul, 1200000000ul, false, StringTable.aij(272663669)),
                new ClassControl.ClassNode(1, StringTable.aij(272663648), true, 0ul, 1300000000ul, false, StringTable.aij(272663985)),
                new ClassControl.ClassNode(0, string.Empty, false, 0ul, 0ul, false, string.Empty)
            };
            // Uses 2 as the first argument, where ClassTreeRoots uses 1, and holds a single entry
            // followed by the same all-zero closing entry.
            ClassTreeRootsAlt = new ClassControl.ClassNode[]
            {
                new ClassControl.ClassNode(2, StringTable.aij(272663996), true, 0ul, 2000000ul, false, string.Empty),
                new ClassControl.ClassNode(0, string.Empty, false, 0ul, 0ul, false, string.Empty)
            };
            // Follows the same two-entry pattern with 3 as the first argument; ClassNodesSecondary
            // below uses 4 and id 3000000.
            ClassNodesPrimary = new ClassControl.ClassNode[]
            {
                new ClassControl.ClassNode(3, StringTable.aij(272663981), true, 0ul, 2000000ul, false, string.Empty),
                new ClassControl.ClassNode(0, string.Empty, false, 0ul, 0ul, false, string.Empty)
            };
            ClassNodesSecondary = new ClassControl.ClassNode[]
            {
                new ClassControl.ClassNode(4, StringTable.aij(272664002), true, 0ul, 3000000ul, false, string.Empty),
                new ClassControl.ClassNode(0, string.Empty, false, 0ul, 0ul, false, string.Empty)
            };
            // OnFormLoad calls UpdateActive and RefreshView on this object and reads its
            // FolderTreeView, so it has to exist before the form loads.
            FolderTree = new ScanSession(StringTable.aij(272667837));
            // Holds 25 looked-up strings. Several keys also serve as the last argument of
            // ClassTreeRoots entries, and the final key is the one stripped from the version text,
            // so changing one table entry affects both uses.
            ExcludedPaths = new List<string>
            {
                StringTable.aij(272663332),
                StringTable.aij(272664051),
                StringTable.aij(272664063),
                StringTable.aij(272664042),
                StringTable.aij(272663830),
                StringTable.aij(272663837),
                StringTable.aij(272663816),
                StringTable.aij(272663860),
                StringTable.aij(272663843),
                StringTable.aij(272663848),
                StringTable.aij(272663895),
                StringTable.aij(272663901),
                StringTable.aij(272668655),
                StringTable.aij(272663882),
                StringTable.aij(272668453),
                StringTable.aij(272684388),
                StringTable.aij(272684677),
                StringTable.aij(272663921),
                StringTable.aij(272663935),
                StringTable.aij(272663909),
                StringTable.aij(272662775),
                StringTable.aij(272664211),
                StringTable.aij(272664222),
                StringTable.aij(272664721),
                StringTable.aij(272685271)
            };
        }

        /// <summary>
        /// Records the requested value only while IsBusy2 is true; at any other time the call has
        /// no effect and IsBusyFlag keeps its old value.
        /// </summary>
        public void SetPinned(bool pinned)
        {
            if (IsBusy2)
            {
                IsBusyFlag = pinned;
            }
        }

        /// <summary>
        /// Windows reads these parameters when it creates the native handle, so changing IsReady
        /// afterwards does not alter a window that already exists.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                // Once IsReady is set, the base parameters pass through unchanged.
                if (IsReady)
                {
                    return base.CreateParams;
                }
                CreateParams createParams = base.CreateParams;
                // Adds bit 512 to the class style while keeping every other bit that the base
                // class set.
                createParams.ClassStyle |= 512;
                return createParams;
            }
        }

        /// <summary>
        /// Messages are filtered only while IsBusy is false; while it is true, every message goes
        /// straight to the base handler.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (!IsBusy)
            {
                if (m.Msg == 33) // WM_MOUSEACTIVATE
                {
                    // Returns 4 without calling the base handler, which under the Win32 activation
                    // rules means the click activates the window and is also discarded.
                    m.Result = new IntPtr(4);
                    return;
                }
                else if (m.Msg == 274) // WM_SYSCOMMAND
                {
                    // The mask 0xFFF0 clears the low four bits, which Windows uses internally in
                    // system-command codes, so the comparisons below match whatever those bits
                    // hold.
                    long wParam = m.WParam.ToInt64() & 65520L;

                    // These five command codes are swallowed, and any other system command falls
                    // through to the base handler.
                    if (wParam == 61456L
                        || wParam == 61728L
                        || wParam == 61744L
                        || wParam == 61488L
                        || wParam == 61536L)
                    {
                        // Sets a zero result and returns before the base handler, so the default
                        // action for these commands never runs.
                        m.Result = System.IntPtr.Zero;
                        return;
                    }
                }
            }
            // All messages that are not returned early above reach the default handling here.
            base.WndProc(ref m);
        }

        /// <summary>
        /// Order matters in this handler. The command line is read before the configuration loads,
        /// ViewMode is set before the column widths that depend on it, and columns are sized before
        /// the panels refresh and the thumbnail sizes are computed from column widths.
        /// </summary>
        private void OnFormLoad(object sender, EventArgs e)
        {
            StatusLabel.Text = StringTable.aij(272664197);
            ShowButton.Enabled = MenuItem11.Visible = true;
            FolderTree.UpdateActive(true);
            FolderTree.FolderTreeView.Scrollable = ClassBrowser.itemTree.Scrollable = true;
            string[] cmdline;
            // Index 0 of GetCommandLineArgs is the program itself, so only the entries from index
            // 1 onward are examined.
            cmdline = Environment.GetCommandLineArgs();
            if (cmdline.Length > 1)
            {
                for (int z = 1; z < cmdline.Length; z++)
                {
                    // Each argument is matched by its extension with a case-sensitive string
                    // comparison. When several arguments match the same case, the last one wins
                    // because each match overwrites the field.
                    if (Path.GetExtension(cmdline[z]) == StringTable.aij(272663985)) { LabelText08 = cmdline[z]; }
                    else if (Path.GetExtension(cmdline[z]) == StringTable.aij(272668039))
                    {
                        // Splits the argument into file name and folder; the folder is also passed
                        // to Options before LoadConfiguration runs.
                        LabelText04 = Path.GetFileName(cmdline[z]);
                        LabelText07 = Path.GetDirectoryName(cmdline[z]);
                        Options.SetOutputPath(LabelText07);
                    }
                    else if (Path.GetExtension(cmdline[z]) == StringTable.aij(272668056)) { HelpFilePath = cmdline[z]; }
                    else if (cmdline[z] == StringTable.aij(272664234)) { IsScanning = true; }
                }
            }
            // If the configuration cannot be loaded, the process ends with exit code 0 and none of
            // the setup below runs.
            if (!Options.LoadConfiguration())
            {
                Environment.Exit(0);
            }
            // A single option controls whether both the hint tooltip and the toolbar item tooltips
            // are active.
            HintTooltip.Active = MainToolStrip.ShowItemToolTips = Options.AutoSave2;
            SeekToSlot(Options.ColumnIndex);
            // When this option is set, two files named from FilterPattern plus looked-up suffixes
            // are written with empty content.
            if (Options.SaveRegistry)
            {
                FormatHelper.WriteFile(Options.FilterPattern + StringTable.aij(272664275), string.Empty, false);
                FormatHelper.WriteFile(Options.FilterPattern + StringTable.aij(272664262), string.Empty, false);
            }
            // Assigns ViewMode before the column sizing below, which compares it with 2 to choose
            // between two stored widths.
            SetViewMode(ViewMode = Options.StartupPage);
            MenuItem114.Checked = Options.AutoSave2;
            MenuItem115.Checked = Options.ShowTrayIcon;
            // Only the rectangle's X and Y are tested, and the location is restored only if that
            // corner lies inside the working area of some screen. Otherwise the form keeps its
            // default location, so a window saved on a monitor that is no longer attached is not
            // placed off-screen.
            if (Options.CreateBackups)
            {
                Rectangle r = new Rectangle(
                    Options.SecondaryFontSize,
                    Options.DefaultFontSize,
                    Options.ThumbnailSize,
                    Options.ThumbnailSpacing
                );
                Screen[] scs = Screen.AllScreens;
                for (int i = 0; i < scs.Length; i++)
                {
                    if (scs[i].WorkingArea.Contains(r.X, r.Y))
                    {
                        this.Location = r.Location;
                        break;
                    }
                }
            }
            this.SetSortMode(Options.SaveInterval, Options.ConfirmOnExit);
            // Width and height are set from these options whatever the backup flag says, but the
            // fallback further down can override them.
            this.Width = Options.ThumbnailSize;
            this.Height = Options.ThumbnailSpacing;
            DockHost.isDragging = Options.IncludeFolders;
            DockHost.isLoadingLayout = Options.RememberLayout;
            // A non-empty value is either a marker that matches a looked-up string, which triggers
            // the error branch, or saved layout text.
            if (Options.BackupPath2 != string.Empty)
            {
                if (Options.BackupPath2 == StringTable.aij(272664311))
                {
                    MessageDialog dialog = new MessageDialog(
                        StringTable.aij(272664319), string.Empty,
                        StringTable.aij(272664142), this.Font, SystemIcons.Error, 3,
                        DialogResult.None, DialogResult.None, DialogResult.OK)
                    {
                        ShowInTaskbar = false
                    };
                    // A form shown with ShowDialog is not disposed when it closes, so it is
                    // disposed explicitly here.
                    dialog.ShowDialog();
                    dialog.Dispose();
                    // Clearing the value sends control into the fallback below, which loads the
                    // default layout.
                    Options.BackupPath2 = string.Empty;
                }
                else
                {
                    // The stored layout text is turned back into UTF-16 bytes (Encoding.Unicode)
                    // so that ConfigStore can read it as a stream.
                    MemoryStream layoutStream = new MemoryStream(Encoding.Unicode.GetBytes(Options.BackupPath2));
                    ConfigStore.LoadFromStream(layoutStream);
                }
            }
            // This runs both when no layout was stored and when the error branch cleared it. It
            // sets a 1280 by 748 size, replacing the saved width and height, and loads the layout
            // from a file.
            if (Options.BackupPath2 == string.Empty)
            {
                this.Width = 1280; this.Height = 748;
                ConfigStore.LoadFromFile(ImageResources.LocalizedText());
            }
            // Each column is either given its saved width or width 0, depending on its visibility
            // option.
            FileList.NameColumn.Width = Options.ShowLineNumbers ? Options.ColumnWidth : 0;
            // A hidden column is moved to display index 6 so that it sits after the visible ones.
            // ListView rejects a DisplayIndex outside the column range, so FileList must have at
            // least seven columns.
            if (FileList.NameColumn.Width == 0 && !Options.ShowLineNumbers)
            {
                FileList.NameColumn.DisplayIndex = 6;
            }
            FileList.PathColumn.Width = Options.ShowTabs ? Options.RowHeight : 0;
            if (FileList.PathColumn.Width == 0 && !Options.ShowTabs)
            {
                FileList.PathColumn.DisplayIndex = 6;
            }
            FileList.HiddenColumn.Width = Options.EnableLogging2 ? Options.FontSizeStep : 0;
            if (FileList.HiddenColumn.Width == 0 && !Options.EnableLogging2)
            {
                FileList.HiddenColumn.DisplayIndex = 6;
            }
            FileList.SizeColumn.Width = Options.PlayCompletionSound ? Options.GridSpacing : 0;
            if (FileList.SizeColumn.Width == 0 && !Options.PlayCompletionSound)
            {
                FileList.SizeColumn.DisplayIndex = 6;
            }
            FileList.CreatedColumn.Width = Options.ShowBalloonTips ? Options.MarginLeft : 0;
            if (FileList.CreatedColumn.Width == 0 && !Options.ShowBalloonTips)
            {
                FileList.CreatedColumn.DisplayIndex = 6;
            }
            FileList.AttributesColumn.Width = Options.StartWithWindows ? Options.MarginTop : 0;
            if (FileList.AttributesColumn.Width == 0 && !Options.StartWithWindows)
            {
                FileList.AttributesColumn.DisplayIndex = 6;
            }
            FileList.CheckColumn.Width = Options.AutoExpand ? Options.GridSpacing2 : 0;
            if (FileList.CheckColumn.Width == 0 && !Options.AutoExpand)
            {
                FileList.CheckColumn.DisplayIndex = 6;
            }
            // The saved width depends on ViewMode: SortOrder is used when it equals 2 and
            // SortColumn otherwise.
            FileList2.NameColumn.Width = Options.AllowResize
                ? ( (ViewMode != 2) ? Options.SortColumn : Options.SortOrder )
                : 0;
            // Hidden FileList2 columns go to display index 8, which requires at least nine columns
            // in that list.
            if (FileList2.NameColumn.Width == 0 && !Options.AllowResize)
            {
                FileList2.NameColumn.DisplayIndex = 8;
            }
            FileList2.TypeColumn.Width = Options.AllowReorder ? Options.PageOffset : 0;
            if (FileList2.TypeColumn.Width == 0 && !Options.AllowReorder)
            {
                FileList2.TypeColumn.DisplayIndex = 8;
            }
            FileList2.FolderColumn.Width = Options.AllowDrag ? Options.HistoryLimit : 0;
            if (FileList2.FolderColumn.Width == 0 && !Options.AllowDrag)
            {
                FileList2.FolderColumn.DisplayIndex = 8;
            }
            FileList2.SizeColumn.Width = Options.AllowDrop ? Options.WindowLeft : 0;
            if (FileList2.SizeColumn.Width == 0 && !Options.AllowDrop)
            {
                FileList2.SizeColumn.DisplayIndex = 8;
            }
            FileList2.DateColumn.Width = Options.AllowSelect ? Options.WindowTop : 0;
            if (FileList2.DateColumn.Width == 0 && !Options.AllowSelect)
            {
                FileList2.DateColumn.DisplayIndex = 8;
            }
            FileList2.AttributesColumn.Width = Options.AllowMultiSelect ? Options.WindowWidth : 0;
            if (FileList2.AttributesColumn.Width == 0 && !Options.AllowMultiSelect)
            {
                FileList2.AttributesColumn.DisplayIndex = 8;
            }
            FileList2.VersionColumn.Width = Options.AllowSort ? Options.WindowHeight : 0;
            if (FileList2.VersionColumn.Width == 0 && !Options.AllowSort)
            {
                FileList2.VersionColumn.DisplayIndex = 8;
            }
            FileList2.StatusColumn.Width = Options.AllowFilter ? Options.SplitterPosition : 0;
            if (FileList2.StatusColumn.Width == 0 && !Options.AllowFilter)
            {
                FileList2.StatusColumn.DisplayIndex = 8;
            }
            FileList2.PathColumn.Width = Options.AllowGroup ? Options.ZoomPercent : 0;
            if (FileList2.PathColumn.Width == 0 && !Options.AllowGroup)
            {
                FileList2.PathColumn.DisplayIndex = 8;
            }
            // Applies the same hide-or-size rule to each of the three results panels. Every
            // per-panel Options array is indexed from 0 to 2, so each needs at least three
            // elements.
            for (int i = 0; i < 3; i++)
            {
                // The name header switches between MarginsX and MarginsY on ViewMode, in the same
                // way as FileList2's name column.
                GroupPanels[i].NameHeader.Width = Options.EnabledLayers[i] ? ((ViewMode != 2) ? Options.MarginsX[i] : Options.MarginsY[i]) : 0;
                // A header that is enabled but saved with width 0 stays where it is; only a header
                // that is turned off is moved to index 8.
                if (GroupPanels[i].NameHeader.Width == 0 && !Options.EnabledLayers[i])
                {
                    GroupPanels[i].NameHeader.DisplayIndex = 8;
                }
                GroupPanels[i].TypeHeader.Width = Options.SlotVisible[i] ? Options.IconSizes[i] : 0;
                if (GroupPanels[i].TypeHeader.Width == 0 && !Options.SlotVisible[i])
                {
                    GroupPanels[i].TypeHeader.DisplayIndex = 8;
                }
                GroupPanels[i].HiddenHeader.Width = Options.LockedLayers[i] ? Options.DefaultValues[i] : 0;
                if (GroupPanels[i].HiddenHeader.Width == 0 && !Options.LockedLayers[i])
                {
                    GroupPanels[i].HiddenHeader.DisplayIndex = 8;
                }
                GroupPanels[i].SizeHeader.Width = Options.ExpandedLayers[i] ? Options.PaddingY[i] : 0;
                if (GroupPanels[i].SizeHeader.Width == 0 && !Options.ExpandedLayers[i])
                {
                    GroupPanels[i].SizeHeader.DisplayIndex = 8;
                }
                GroupPanels[i].DateHeader.Width = Options.PinnedLayers[i] ? Options.BorderWidths[i] : 0;
                if (GroupPanels[i].DateHeader.Width == 0 && !Options.PinnedLayers[i])
                {
                    GroupPanels[i].DateHeader.DisplayIndex = 8;
                }
                GroupPanels[i].AttributesHeader.Width = Options.HiddenLayers[i] ? Options.BorderHeights[i] : 0;
                if (GroupPanels[i].AttributesHeader.Width == 0 && !Options.HiddenLayers[i])
                {
                    GroupPanels[i].AttributesHeader.DisplayIndex = 8;
                }
                GroupPanels[i].StatusHeader.Width = Options.ReversedLayers[i] ? Options.LowerBounds[i] : 0;
                if (GroupPanels[i].StatusHeader.Width == 0 && !Options.ReversedLayers[i])
                {
                    GroupPanels[i].StatusHeader.DisplayIndex = 8;
                }
                GroupPanels[i].PathHeader.Width = Options.MirroredLayers[i] ? Options.OffsetsY[i] : 0;
                if (GroupPanels[i].PathHeader.Width == 0 && !Options.MirroredLayers[i])
                {
                    GroupPanels[i].PathHeader.DisplayIndex = 8;
                }
                GroupPanels[i].CountHeader.Width = Options.SlotHidden[i] ? Options.IconSpacings[i] : 0;
                if (GroupPanels[i].CountHeader.Width == 0 && !Options.SlotHidden[i])
                {
                    GroupPanels[i].CountHeader.DisplayIndex = 8;
                }
            }
            // The panels are refreshed after all their column widths are in place.
            FolderTree.RefreshView();
            FileList.RefreshView();
            FileList2.ApplySettings();
            ClassBrowser.RefreshTree();
            // The results panels are refreshed in the order 0, 2, 1.
            GroupPanels[0].RefreshView();
            GroupPanels[2].RefreshView();
            GroupPanels[1].RefreshView();
            LeftPreview.RefreshView();
            RightPreview.RefreshView();
            ApplyColors();
            // Both previews receive zoom, fit and rotation settings, each from its own group of
            // Options values, with null as the second rotation argument.
            LeftPreview.SetZoomIndex(0, Options.DateFilterKind);
            LeftPreview.SetFitMode(Options.UseDateFilter);
            LeftPreview.SetImageRotation(Options.MaxRetries, null);
            RightPreview.SetZoomIndex(0, Options.LineHeight);
            RightPreview.SetFitMode(Options.ShowPreviewPane);
            RightPreview.SetImageRotation(Options.ColumnCount, null);
            // The four button tags are set only when the file at ConfigPath exists; otherwise they
            // keep whatever they already held.
            if (File.Exists(Options.ConfigPath))
            {
                FileList2.FolderButton.Tag = Options.ListLimit;
                FileList2.FileButton.Tag = Options.FlagsMask;
                FileList2.PictureButton.Tag = Options.IndentSize;
                FileList2.MusicButton.Tag = Options.ColorDepth;
            }
            RebuildRecentMenu();

            int tmpListHeight;
            // The thumbnail edge is derived from the first column's width and the list's client
            // height after the column widths above are applied. The same value is used for both
            // sides, so thumbnails are square.
            tmpListHeight = ClampThumbnailSize(FileList2.FileList.Columns[0].Width, FileList2.FileList.ClientSize.Height);
            // ImageList accepts sizes only from 1 to 256 pixels and throws otherwise, so the
            // clamped value has to stay in that range.
            LargeIcons2.GetImageList().ImageSize = new Size(tmpListHeight, tmpListHeight);
            // Each results panel's image list is sized from that panel's own first column and
            // height, using the slots that must already be filled.
            for (int i = 0; i < 3; i++)
            {
                tmpListHeight = ClampThumbnailSize(GroupPanels[i].itemList.Columns[0].Width, GroupPanels[i].itemList.ClientSize.Height);
                ImageListPlugins[i].GetImageList().ImageSize = new Size(tmpListHeight, tmpListHeight);
            }
            // Tags hold ARGB integers: transparent black gives 0, white gives -1 (0xFFFFFFFF) and
            // black gives -16777216 (0xFF000000).
            MenuItem116.Tag = Color.FromArgb(0, 0, 0, 0).ToArgb();
            MenuItem117.Tag = Color.White.ToArgb();
            MenuItem118.Tag = Color.Black.ToArgb();
            RefreshTree();

            // Runs last, once the configuration, layout and panels are all in place.
            this.UpdateCommandState(true);
        }

        /// <summary>
        /// Picks the first non-null font in the order primary, secondary, tertiary and stores it in
        /// FontQuaternary. If all three are null, FontQuaternary becomes null, and FontQuinary and
        /// the control fonts keep their current values.
        /// </summary>
        public void ApplyFont()
        {
            if (FontPrimary != null)
            {
                FontQuaternary = FontPrimary;
            }
            else if (FontSecondary != null)
            {
                FontQuaternary = FontSecondary;
            }
            else if (FontTertiary != null)
            {
                FontQuaternary = FontTertiary;
            }
            else
            {
                FontQuaternary = null;
            }

            if (FontQuaternary != null)
            {
                // Rebuilds the bold 9-point font in the chosen font's family; the chosen font's
                // own size and style are not copied.
                FontQuinary = new Font(FontQuaternary.Name, 9f, System.Drawing.FontStyle.Bold);
                // The chained assignment hands the same Font instance to the form, menu, toolbar
                // and status bar.
                this.Font = MainMenu.Font = MainToolStrip.Font = StatusBar.Font = FontQuaternary;
            }
        }
    }
}
