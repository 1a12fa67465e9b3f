/*
 * Hosts a web browser beside an RSS panel: channel URLs load from an OPML file into a checked
 * list, and Proceed turns each checked channel into a tree node whose children are feed items
 * filtered by the MIME types picked in the combo box. Checked items are queued and downloaded one
 * at a time into the folder of a user-chosen M3U file; each completion callback dequeues the next
 * item and appends its lines to trackList, and an empty queue ends in CreateM3U. downloadQueue,
 * trackList, downloadedFile and downloadCount are shared by the start button, the completion
 * callbacks and the stop button.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Reflection;
using System.Xml;
using System.Net;
using System.IO;
using RSSClasses;
using System.Collections;

[assembly: AssemblyVersion("1.0.*")]
[assembly: AssemblyTitle("AVFunnySpaceCtrl")]
[assembly: System.Runtime.InteropServices.ComVisible(false)]
namespace AVFunnySpace
{
    [System.Runtime.InteropServices.Guid("0BEF1BA4-CD6B-4117-8FAD-E4BE37DF7C87")]
    [System.Runtime.InteropServices.ProgId("AVFunnySpace")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public partial class AVFunnySpaceCtrl : UserControl, IMethods
    {
        //Expanded size of the navigation panel
        Size panelSize;

        /// <summary>
        /// Address used by the Home button and by IMethods.HomePage; it stays null until a host
        /// sets it, and then Home does nothing because the Uri constructor throws and the exception
        /// is swallowed.
        /// </summary>
        string homePage;

        //Where opml will be saved
        string opmlPath = Application.StartupPath + "\\default.opml";

        //WebClient that support downloading data via new or cached connection
        WebClient webClient = new WebClient();
        /// <summary>
        /// Performs the downloads started from fd_DownloadComplete; its ProgressChanged and
        /// DownloadComplete events are subscribed in AdditionalInitialization.
        /// </summary>
        FileDownloader fd = new FileDownloader();
        Queue downloadQueue; //Items waiting to be downloaded
        /// <summary>
        /// Lines of the playlist being built: the #EXTM3U header, then a #EXTINF line and a file
        /// name for each started download, written out by CreateM3U.
        /// </summary>
        List<string> trackList; //List used for M3U creating

        /// <summary>
        /// Fixed when the queue is filled and used as the total in the progress label.
        /// </summary>
        int downloadCount; //Count of selected items

        /// <summary>
        /// Index of the file being started, beginning at 1; it is shown before the download begins
        /// and incremented after hand-off, so three items read 1 / 3, 2 / 3, 3 / 3.
        /// </summary>
        int downloadedFile; //number of currently downloaded file

        /// <summary>
        /// Set through IMethods.XmlSkinPath, whose setter calls ApplySkin at once; its folder is
        /// the base for every image path named in the skin file.
        /// </summary>
        string xmlSkinPath; //path to just applied skin

        //colors of the lists
        Color listsTextColor;
        /// <summary>
        /// Both list colours come from the COLORS_TABLE skin element and are given to channel items
        /// as they are added; ColorizeRssList then overwrites the back colour with its stripes.
        /// </summary>
        Color listsBackColor;

        /// <summary>
        /// Host window handle received through SetWnd and passed to InteropHelper.ExecutePlayList
        /// whenever a playlist is written.
        /// </summary>
        IntPtr dlgwnd;//dialog window handler


        /// <summary>
        /// Order matters: the string dictionary must be initialised before ApplyLanguage reads it,
        /// and InitializeComponent must run first so the controls that ApplyLanguage and
        /// AdditionalInitialization touch exist.
        /// </summary>
        public AVFunnySpaceCtrl()
        {
            Application.EnableVisualStyles();
            LanguageSettings.InitializeDictionary();
            InitializeComponent();
            ApplyLanguage();
            AdditionalInitialization();
            // The address box and its Go button stay hidden; toolStripButton1_Click still
            // navigates to whatever the box holds.
            this.toolStripTextBox1.Visible = false;
            this.toolStripButton1.Visible = false;
        }
        /// <summary>
        /// Applies localized strings to the controls
        /// </summary>
        private void ApplyLanguage()
        {
            //buttons
            HomeBtn.ToolTipText = LanguageSettings.GetLangString(StringIDs.IDS_AVFS_HOME);
            BackBtn.ToolTipText = LanguageSettings.GetLangString(StringIDs.IDS_AVFS_BACK);
            RefrshBtn.ToolTipText = LanguageSettings.GetLangString(StringIDs.IDS_AVFS_REFRESH);
            StopBtn.ToolTipText = LanguageSettings.GetLangString(StringIDs.IDS_AVFS_STOP);
            FrwrdBtn.ToolTipText = LanguageSettings.GetLangString(StringIDs.IDS_AVFS_FORWARD);
            // Replaces the fixed English texts set in InitializeComponent, so it has to run after
            // it; the RSS and media menus share string IDs for their Check All and Clear List
            // entries.
            selectAllItemsToolStripMenuItem.Text = LanguageSettings.GetLangString(StringIDs.IDS_AVFS_CHALLIT);
            checkSelectedToolStripMenuItem.Text = LanguageSettings.GetLangString(StringIDs.IDS_AVFS_CHKSEL);
            selectAllToolStripMenuItem.Text = LanguageSettings.GetLangString(StringIDs.IDS_AVFS_SELALL);
            deselectAllItemsToolStripMenuItem.Text = LanguageSettings.GetLangString(StringIDs.IDS_AVFS_DESELALL);
            invertSelectionToolStripMenuItem.Text = LanguageSettings.GetLangString(StringIDs.IDS_AVFS_INVSEL);
            clearListToolStripMenuItem.Text = LanguageSettings.GetLangString(StringIDs.IDS_AVFS_CLRLS);
            deleteItemToolStripMenuItem.Text = LanguageSettings.GetLangString(StringIDs.IDS_AVFS_DELITS);
            RSStoolTip.SetToolTip(this.splitButton, LanguageSettings.GetLangString(StringIDs.IDS_AVFS_CHKALL));
            //WebStatusBar
            toolStripLabel1.Text = LanguageSettings.GetLangString(StringIDs.IDS_AVFS_RSSLNK);
            //media contextMenuitems
            checkAllMediaCMB.Text = LanguageSettings.GetLangString(StringIDs.IDS_AVFS_CHALLIT);
            unCheckAllItemsCMB.Text = LanguageSettings.GetLangString(StringIDs.IDS_AVFS_UNCHKALL);
            clearMediaCMB.Text = LanguageSettings.GetLangString(StringIDs.IDS_AVFS_CLRLS);
            mediaListDelItmsCMB.Text = LanguageSettings.GetLangString(StringIDs.IDS_AVFS_DELIT);
            collapseAllNodesToolStripMenuItem.Text = LanguageSettings.GetLangString(StringIDs.IDS_AVFS_CLPSNODES);
            //RssToolStrip
            ProceedBtn.ToolTipText = LanguageSettings.GetLangString(StringIDs.IDS_AVFS_PROCRSS);
            saveOPMLBtn.ToolTipText = LanguageSettings.GetLangString(StringIDs.IDS_AVFS_EXPOPML);
            clearRSSListBtn.ToolTipText = LanguageSettings.GetLangString(StringIDs.IDS_AVFS_CLRRSSLS);
            chooseTypeCB.ToolTipText = LanguageSettings.GetLangString(StringIDs.IDS_AVFS_MSG_DATATYPE);
            //MediaToolStrip
            downloadMediaBtn.ToolTipText = LanguageSettings.GetLangString(StringIDs.IDS_AVFS_DWNLCH);
            stopMediaDwnldBtn.ToolTipText = LanguageSettings.GetLangString(StringIDs.IDS_AVFS_STOPDW);
            clearMediaBtn.ToolTipText = LanguageSettings.GetLangString(StringIDs.IDS_AVFS_CLMEDLS);
            //SaveDialogs
            saveFileDialog.Filter = LanguageSettings.GetLangString(StringIDs.IDS_AVFS_M3UPLS);
            saveFileDialog.Title = LanguageSettings.GetLangString(StringIDs.IDS_AVFS_SAVM3U);
            // Filters read from the dictionary must keep the 'description|pattern' form, or
            // setting Filter throws an ArgumentException.
            saveOPMLDlg.Filter = LanguageSettings.GetLangString(StringIDs.IDS_AVFS_OPMLFLS);

        }
        /// <summary>
        /// Unlike IMethods.HomePage, this public setter only stores the address and does not
        /// navigate.
        /// </summary>
        public string HomePage
        {
            get { return homePage; }
            set { homePage = value; }
        }

        /// <summary>
        /// Any exception skips the remaining steps and is shown in a message box, so a failure in
        /// an early step also skips the event subscriptions that follow it.
        /// </summary>
        void AdditionalInitialization()
        {
            try
            {
                // Expanded size of the navigation strip while the pointer is over it;
                // NavigationPanelStrip_MouseLeave shrinks it back to 7 px wide.
                panelSize = new Size(145, 29);
                // Keeps the single column 5 px narrower than the list, the same rule
                // RssCListView_SizeChanged applies later; a 102 px list gives a 97 px column.
                RssCListView.Columns[0].Width = RssCListView.Width - 5;
                // Loads saved channels from default.opml in the startup folder; a missing file
                // leaves the list empty.
                InitRssList(opmlPath);
                // The combo is Sorted, so index 0 is "Funny Audio"; setting it also raises
                // SelectedIndexChanged, which focuses the media tree.
                chooseTypeCB.SelectedIndex = 0;//select first as default
                // Saves the splitter position when the application shuts down.
                Application.ApplicationExit += new EventHandler(this.Application_ApplicationExit);
                // fd reports progress and completion through these handlers, and both marshal
                // their UI changes with Invoke.
                fd.ProgressChanged += new DownloadProgressHandler(fd_ProgressChanged);
                fd.DownloadComplete += new EventHandler(fd_DownloadComplete);
            }
            catch (Exception e1)
            {
                InteropHelper.NativeMB(e1.Message, 0, LanguageSettings.GetLangString(StringIDs.IDS_AVFS_FSCAPTION));
            }

        }

        /// <summary>
        /// Writes the current splitter distance into the application settings and saves them; the
        /// arguments are ignored, which lets SaveSettings call it with nulls.
        /// </summary>
        private void Application_ApplicationExit(object sender, EventArgs e)
        {
            AVFunnySpace.Properties.Settings.Default.mainSplitterDist = this.splitContainer.SplitterDistance;
            AVFunnySpace.Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Drives the fd download queue. A null EventArgs means start the next item and comes from
        /// downloadMediaBtn_Click or from this method itself; a non-null one is fd's completion
        /// event, which resets the toolbar and then recurses with null to start the next item or,
        /// with the queue empty, writes the playlist. Every UI change goes through
        /// MediaToolStrip.Invoke so the handler can update controls from the thread fd raises it
        /// on.
        /// </summary>
        private void fd_DownloadComplete(object sender, EventArgs e)
        {
            try
            {
                if (e == null)
                {
                    // Resets the bar to 0 before the next file reports progress.
                    this.MediaToolStrip.Invoke(new ProgressChanged(this.ChangeProgress), new object[] { 0 });
                    if (downloadQueue.Count != 0)
                    {
                        // Label shows the position of the file about to start, e.g. '2 / 5' when
                        // the second of five begins.
                        this.MediaToolStrip.Invoke(new SetTextDelegate(this.SetDownloadCount), new object[] { downloadedFile + " / " + downloadCount });
                        // Download is disabled and Stop enabled while a file is in flight.
                        this.MediaToolStrip.Invoke(new SetFlagDelegate(this.ChangeDownloadMediaBtnState), new object[] { false });
                        this.MediaToolStrip.Invoke(new SetFlagDelegate(this.ChangeStopMediaBtnState), new object[] { true });
                        SimpleRSSItem simpleRSSItem = (SimpleRSSItem)downloadQueue.Dequeue();
                        // Media files go into the folder of the chosen M3U file, created when
                        // missing, so the bare names written to the playlist resolve next to it.
                        if (!Directory.Exists(Path.GetDirectoryName(saveFileDialog.FileName)))
                        {
                            Directory.CreateDirectory(Path.GetDirectoryName(saveFileDialog.FileName));
                        }
                        // Requests the enclosure only to learn the final response URI after any
                        // redirects; its last path segment becomes the name written to the
                        // playlist, and the response is closed right away. Default Windows
                        // credentials are not sent.
                        HttpWebRequest hr = (HttpWebRequest)HttpWebRequest.Create(simpleRSSItem.Enclosure);
                        hr.UseDefaultCredentials = false;
                        HttpWebResponse res = (HttpWebResponse)hr.GetResponse();
                        string title = Path.GetFileName(res.ResponseUri.ToString());
                        res.Close();
                        // Hands the enclosure URL and the target folder to fd; its completion
                        // comes back into this method with a non-null EventArgs.
                        fd.AsyncDownload(simpleRSSItem.Enclosure, Path.GetDirectoryName(saveFileDialog.FileName));
                        // Each item adds two playlist lines, its #EXTINF title and then its file
                        // name, as soon as its download starts.
                        trackList.Add("#EXTINF:" + simpleRSSItem.Title);
                        trackList.Add(title);
                        downloadedFile++;
                    }
                    else
                    {
                        // Queue drained: restore the idle toolbar state and write the playlist of
                        // everything started.
                        this.MediaToolStrip.Invoke(new SetTextDelegate(this.SetDownloadCount), new object[] { "" });
                        this.MediaToolStrip.Invoke(new SetFlagDelegate(this.ChangeDownloadMediaBtnState), new object[] { true });
                        this.MediaToolStrip.Invoke(new SetFlagDelegate(this.ChangeStopMediaBtnState), new object[] { false });
                        this.MediaToolStrip.Invoke(new ProgressChanged(this.ChangeProgress), new object[] { 0 });
                        CreateM3U();
                    }
                }
                else
                {
                    // One file finished: reset the bar and buttons, then chain to the next item or
                    // finish.
                    this.MediaToolStrip.Invoke(new SetTextDelegate(this.SetDownloadCount), new object[] { "" });
                    this.MediaToolStrip.Invoke(new SetFlagDelegate(this.ChangeDownloadMediaBtnState), new object[] { true });
                    this.MediaToolStrip.Invoke(new SetFlagDelegate(this.ChangeStopMediaBtnState), new object[] { false });
                    this.MediaToolStrip.Invoke(new ProgressChanged(this.ChangeProgress), new object[] { 0 });
                    if (downloadQueue.Count > 0)
                    {
                        // Recursing with null takes the start-next branch above.
                        fd_DownloadComplete(null, null);
                    }
                    else
                    {
                        CreateM3U();
                    }
                }
            }
            catch (Exception e1)
            {
                // On any failure, such as a bad URL, a request error or folder creation, the item
                // is dropped, the next one is still started or the playlist written, and only then
                // is the error shown, so one bad enclosure does not end the batch.
                this.MediaToolStrip.Invoke(new SetTextDelegate(this.SetDownloadCount), new object[] { "" });
                this.MediaToolStrip.Invoke(new SetFlagDelegate(this.ChangeDownloadMediaBtnState), new object[] { true });
                this.MediaToolStrip.Invoke(new SetFlagDelegate(this.ChangeStopMediaBtnState), new object[] { false });
                this.MediaToolStrip.Invoke(new ProgressChanged(this.ChangeProgress), new object[] { 0 });
                if (downloadQueue.Count > 0)
                {
                    fd_DownloadComplete(null, null);
                }
                else
                {
                    CreateM3U();
                }
                InteropHelper.NativeMB(e1.Message, 0, "Funny Space");
            }
        }

        #region delegates and methods for threads

        /// <summary>
        /// Invoke targets: each sets a single toolbar property so the fd callbacks can change
        /// controls on the UI thread.
        /// </summary>
        private void SetDownloadCount(String text)
        {
            this.downloadCountLbl.Text = text;
        }

        private void ChangeDownloadMediaBtnState(bool flag)
        {
            this.downloadMediaBtn.Enabled = flag;
        }

        private void ChangeStopMediaBtnState(bool flag)
        {
            this.stopMediaDwnldBtn.Enabled = flag;
        }

        private void ChangeProgress(int value)
        {
            // Value must lie within the bar's range, 0 to 100 by default, or ProgressBar throws
            // ArgumentOutOfRangeException.
            this.downloadProgressBar.Value = value;
        }


        /// <summary>
        /// Forwards fd's percentage to the bar through Invoke; an exception thrown by the Invoke
        /// target is rethrown here and shown in a message box instead of reaching fd.
        /// </summary>
        private void fd_ProgressChanged(object sender, DownloadEventArgs e)
        {
            try
            {
                this.downloadProgressBar.ProgressBar.Invoke(new ProgressChanged(SetProgress), new object[] { e.PercentDone });
            }
            catch (Exception e1)
            {
                InteropHelper.NativeMB(e1.Message, 0, "Funny Space");
            }
        }

        /// <summary>
        /// Same effect as ChangeProgress; only fd_ProgressChanged calls it.
        /// </summary>
        private void SetProgress(int percentage)
        {
            this.downloadProgressBar.Value = percentage;
        }
        #endregion

        /// <summary>
        /// Init RSSNewsChannels at first call
        /// </summary>
        /// <param name="path">path to opml file</param>
        private void InitRssList(string path)
        {
            try
            {
                if (File.Exists(path))
                {
                    ArrayList rssChannels = OPMLParser.ReadOpml(path);
                    // Entries are added in file order through QuickChannelAdding, which skips
                    // duplicates and rewrites the OPML file after each addition; an exception
                    // stops at that entry, keeps the channels already added and is shown in a
                    // message box.
                    foreach (string uri in rssChannels)
                    {
                        QuickChannelAdding(uri);
                    }
                }
            }
            catch (Exception e)
            {
                InteropHelper.NativeMB(e.Message, 0, "Funny Space");
            }
        }

        #region XMLSkinSections
        //Applying skin
        private void ApplySkin()
        {
            // Reads the skin file named by xmlSkinPath and applies the parts it recognises: button
            // strips, backgrounds and split images of the AV Funny Space MODULE, the combo
            // colours, and the COLORS_TABLE palette. Image paths in the file are relative to its
            // own folder.
            XmlReader reader = null;
            try
            {
                string dir = Path.GetDirectoryName(xmlSkinPath);
                XmlReaderSettings settings = new XmlReaderSettings();
                // DTDs are allowed and validated against, so a skin file with a DOCTYPE is checked
                // while it is read, and invalid content lands in the general catch.
                settings.ProhibitDtd = false;
                settings.ValidationType = ValidationType.DTD;
                reader = XmlReader.Create(xmlSkinPath, settings);
                String root = reader.Name;

                while (reader.Read())
                {
                    if (reader.NodeType == XmlNodeType.Element)
                    {
                        switch (reader.Name)
                        {
                            case "MODULE":
                                if (reader.HasAttributes)
                                {
                                    // Only a MODULE whose Name is exactly 'AV Funny Space' is
                                    // applied; any other MODULE, or one without attributes, breaks
                                    // out of the switch and the outer loop carries on through its
                                    // children.
                                    if (reader.GetAttribute("Name") != "AV Funny Space") break;
                                }
                                else break;
                                // Consumes nodes until the next node named MODULE, normally this
                                // module's end tag; each node is matched on its ID attribute, and
                                // a node without one gives null, which matches no case.
                                while (reader.Read() && reader.Name != "MODULE")
                                {
                                    switch (reader.GetAttribute("ID"))
                                    {
                                        case "Navigation_TB":
                                            string navigationToolStripIconsSource = reader.GetAttribute("Source");
                                            // An empty Source keeps the current images.
                                            if (navigationToolStripIconsSource != "")
                                            {
                                                // The strip holds 24×24 icons side by side at x = 0,
                                                // 24, 48, 72, 96 for Back, Home, Refresh, Stop and
                                                // Forward, so it must be at least 120×24 px; a
                                                // smaller bitmap makes Clone throw and the catch
                                                // shows the error.
                                                System.Drawing.Bitmap icons = new System.Drawing.Bitmap(Path.Combine(dir, navigationToolStripIconsSource));

                                                BackBtn.Image = icons.Clone(new Rectangle(0, 0, 24, 24),
                                                                                                     System.Drawing.Imaging.PixelFormat.Format32bppArgb); //24 24
                                                HomeBtn.Image = icons.Clone(new Rectangle(24, 0, 24, 24),
                                                                                                     System.Drawing.Imaging.PixelFormat.Format32bppArgb); //24 24
                                                RefrshBtn.Image = icons.Clone(new Rectangle(48, 0, 24, 24),
                                                                                                       System.Drawing.Imaging.PixelFormat.Format32bppArgb); //24 24
                                                StopBtn.Image = icons.Clone(new Rectangle(72, 0, 24, 24),
                                                                                                     System.Drawing.Imaging.PixelFormat.Format32bppArgb); //24 24
                                                FrwrdBtn.Image = icons.Clone(new Rectangle(96, 0, 24, 24),
                                                                                                      System.Drawing.Imaging.PixelFormat.Format32bppArgb); //24 24
                                                // Only the clipped copies stay on the buttons, and
                                                // the full strip is disposed once it has been cut
                                                // up.
                                                icons.Dispose();
                                            }
                                            break;
                                        case "Navigation_TB_bkg":
                                            string NavigationToolStripBKG = reader.GetAttribute("Source");
                                            if (NavigationToolStripBKG != "")
                                            {
                                                // The background is loaded as a whole bitmap and
                                                // stretched over the strip, replacing any earlier
                                                // one.
                                                NavigationPanelStrip.BackgroundImage = new System.Drawing.Bitmap(Path.Combine(dir, NavigationToolStripBKG));
                                                NavigationPanelStrip.BackgroundImageLayout = ImageLayout.Stretch;
                                            }
                                            break;
                                        case "RSS_TB":
                                            string rssToolStripIconsSource = reader.GetAttribute("Source");
                                            if (rssToolStripIconsSource != "")
                                            {
                                                System.Drawing.Bitmap icons = new System.Drawing.Bitmap(Path.Combine(dir, rssToolStripIconsSource));

                                                // Three 24 px icons at x = 0, 24, 48 for Proceed,
                                                // Export OPML and Clear RSS List, so this strip
                                                // needs at least 72×24 px.
                                                ProceedBtn.Image = icons.Clone(new Rectangle(0, 0, 24, 24),
                                                                                                        System.Drawing.Imaging.PixelFormat.Format32bppArgb); //24
                                                saveOPMLBtn.Image = icons.Clone(new Rectangle(24, 0, 24, 24),
                                                                                                         System.Drawing.Imaging.PixelFormat.Format32bppArgb); //24
                                                clearRSSListBtn.Image = icons.Clone(new Rectangle(48, 0, 24, 24),
                                                                                                             System.Drawing.Imaging.PixelFormat.Format32bppArgb); //24
                                                icons.Dispose();
                                            }
                                            break;
                                        case "RSS_TB_bkg":
                                            string RSS_TBBKG = reader.GetAttribute("Source");
                                            if (RSS_TBBKG != "")
                                            {
                                                RssToolStrip.BackgroundImage = new System.Drawing.Bitmap(Path.Combine(dir, RSS_TBBKG));
                                                RssToolStrip.BackgroundImageLayout = ImageLayout.Stretch;
                                            }
                                            break;
                                        case "MediaList_TB":
                                            string mediaListToolStripIconsSource = reader.GetAttribute("Source");
                                            if (mediaListToolStripIconsSource != "")
                                            {
                                                System.Drawing.Bitmap icons = new System.Drawing.Bitmap(Path.Combine(dir, mediaListToolStripIconsSource));

                                                downloadMediaBtn.Image = icons.Clone(new Rectangle(0, 0, 24, 24),
                                                                                                              System.Drawing.Imaging.PixelFormat.Format32bppArgb);
                                                stopMediaDwnldBtn.Image = icons.Clone(new Rectangle(24, 0, 24, 24),
                                                                                                               System.Drawing.Imaging.PixelFormat.Format32bppArgb);
                                                // The third icon is cut only 22 px wide, so this
                                                // strip needs at least 70×24 px (48 + 22).
                                                clearMediaBtn.Image = icons.Clone(new Rectangle(48, 0, 22, 24),
                                                                                                           System.Drawing.Imaging.PixelFormat.Format32bppArgb);
                                                icons.Dispose();
                                            }
                                            break;
                                        case "MediaList_TB_bkg":
                                            string MediaList_TBBKG = reader.GetAttribute("Source");
                                            if (MediaList_TBBKG != "")
                                            {
                                                MediaToolStrip.BackgroundImage = new System.Drawing.Bitmap(Path.Combine(dir, MediaList_TBBKG));
                                                MediaToolStrip.BackgroundImageLayout = ImageLayout.Stretch;
                                            }
                                            break;
                                        case "Split_BTN_ON":
                                            string Split_ON = reader.GetAttribute("Source");
                                            if (Split_ON != "")
                                            {
                                                // Split_BTN_ON must come before Split_BTN_OFF: ON
                                                // clears skinIL and becomes index 0, OFF is appended
                                                // as index 1, and splitButton_Click relies on those
                                                // indices.
                                                System.Drawing.Bitmap splitOnImage = new System.Drawing.Bitmap(Path.Combine(dir, Split_ON));
                                                skinIL.Images.Clear();
                                                skinIL.Images.Add(splitOnImage);
                                            }
                                            break;
                                        case "Split_BTN_OFF":
                                            string Split_OFF = reader.GetAttribute("Source");
                                            if (Split_OFF != "")
                                            {
                                                skinIL.Images.Add(new System.Drawing.Bitmap(Path.Combine(dir, Split_OFF)));

                                                // Index 0 is shown while the RSS panel is collapsed
                                                // and index 1 while it is visible, the same choice
                                                // splitButton_Click makes.
                                                if (splitContainer.Panel2Collapsed)
                                                {
                                                    splitButton.Image = skinIL.Images[0];
                                                }
                                                else
                                                {
                                                    splitButton.Image = skinIL.Images[1];
                                                }
                                            }
                                            break;
                                        case "Split_BTN_bkg":
                                            string Split_bkg = reader.GetAttribute("Source");
                                            if (Split_bkg != "")
                                            {
                                                splitButton.BackgroundImage = new System.Drawing.Bitmap(Path.Combine(dir, Split_bkg));
                                                splitButton.BackgroundImageLayout = ImageLayout.Stretch;
                                            }
                                            break;
                                    }
                                }
                                break;

                            case "SWComboBox":
                                // Colours come as 'r;g;b' attributes; each is stored in SkinInfo
                                // and applied to the type combo in one chained assignment, and a
                                // missing or malformed attribute throws in ParseColorString and
                                // ends the skin load in the catch.
                                SkinInfo.EditBoxForeColor = chooseTypeCB.ForeColor = ParseColorString(ReadAttribute("TextColor", reader));
                                SkinInfo.EditBoxBackColor = chooseTypeCB.BackColor = ParseColorString(ReadAttribute("BkColor", reader));

                                break;
                            case "COLORS_TABLE":
                                // Records the whole palette in SkinInfo; of these, only
                                // BtnHighLightColor, WindowColor, ListsTextColor and
                                // SelItemBkgColor are applied to controls here.
                                SkinInfo.ListsTextColor = ParseColorString(ReadAttribute("COLOR_WINDOWTEXT", reader));
                                SkinInfo.GrayTextColor = ParseColorString(ReadAttribute("COLOR_GRAYTEXT", reader));
                                SkinInfo.SelItemBkgColor = ParseColorString(ReadAttribute("COLOR_BACKGROUND", reader));
                                SkinInfo.WindowColor = ParseColorString(ReadAttribute("COLOR_WINDOW", reader));
                                SkinInfo.BtnHighLightColor = ParseColorString(ReadAttribute("COLOR_BTNHIGHLIGHT", reader));
                                SkinInfo.ActiveCaptionColor = ParseColorString(ReadAttribute("COLOR_ACTIVECAPTION", reader));


                                // All toolstrips and the split container take the button-highlight
                                // colour.
                                this.splitContainer.BackColor = this.WebStatusStrip.BackColor = MediaToolStrip.BackColor =
                                RssToolStrip.BackColor = NavigationPanelStrip.BackColor = SkinInfo.BtnHighLightColor;

                                // Kept in fields so channels added later get the skin colours;
                                // items already in the list are not recoloured here.
                                listsBackColor = SkinInfo.WindowColor;
                                RssCListView.BackColor = MediaCTreeView.BackColor = this.BackColor = listsBackColor;
                                listsTextColor = SkinInfo.ListsTextColor;
                                RssListContextMenu.ForeColor = MediaListContextMenu.ForeColor = listsTextColor;
                                RssListContextMenu.BackColor = MediaListContextMenu.BackColor = SkinInfo.SelItemBkgColor;
                                break;
                            case "STATUS_BAR":
                                break;
                        }

                    }
                    else if (reader.NodeType == XmlNodeType.EndElement && reader.Name == root)
                    {
                        break;
                    }
                }
                
            }
            catch (ArgumentException) when (String.IsNullOrEmpty(xmlSkinPath)) //Null or empty skin path
            {
            }
            catch (Exception e1)//unknown key words, missing image or Xml file format is corrupted
            {
                // Any other problem, such as a missing image file, a bad colour string or
                // malformed XML, is shown, and the skin stays applied only up to the element that
                // failed.
                InteropHelper.NativeMB(e1.Message, 0, "Funny Space");
            }
            finally
            {
                // Closing in finally releases the skin file whether or not reading succeeded.
                if (reader != null)
                    reader.Close();
            }
        }

        /// <summary>
        /// Parses a triple "red;green;blue" - each part from 0 to 255.
        /// </summary>
        /// <param name="rgb"></param>
        /// <returns></returns>
        private Color ParseColorString(string rgb)
        {
            // Splits on ';' and parses the first three parts; '237;243;254' gives R=237, G=243,
            // B=254 with alpha 255. Fewer than three parts throw IndexOutOfRangeException,
            // non-numbers FormatException, values outside 0–255 ArgumentException, and extra parts
            // are ignored.
            string[] colors = rgb.Split(';');
            return Color.FromArgb(Int32.Parse(colors[0]), Int32.Parse(colors[1]), Int32.Parse(colors[2]));
        }
        /// <summary>
        /// Returns the named attribute, or the initial value when the element carries no attributes
        /// at all; when other attributes exist but this one does not, GetAttribute yields null.
        /// </summary>
        private string ReadAttribute(string name, XmlReader reader)
        {
            string str = "";
            if (reader.HasAttributes)
            {
                str = reader.GetAttribute(name);
            }
            return str;
        }

        #endregion

        /// <summary>
        /// Saving all channels url into opml-file
        /// </summary>
        private void SaveChannels()
        {
            // Rewrites default.opml with every item in the channel list; it runs after each add,
            // delete and clear from the context menu.
            OPMLParser.WriteOpml(opmlPath, RssCListView.Items);

        }
        /// <summary>
        /// Save to Channels to selected file
        /// </summary>
        /// <param name="FileName"></param>
        private void SaveChannels(string FileName)
        {
            // Writes the same list to the file chosen in the export dialog, leaving default.opml
            // untouched.
            OPMLParser.WriteOpml(FileName, RssCListView.Items);
        }

        #region Color Convertion

        /// <summary>
        /// Converts alpha, hue (0–360) and saturation and brightness (0–1) to a Color, throwing
        /// ArgumentOutOfRangeException for any value outside those ranges.
        /// </summary>
        private Color ColorFromAhsb(int a, float h, float s, float b)
        {
            if (0 > a || 255 < a)
            {
                throw new ArgumentOutOfRangeException("a");
            }
            if (0f > h || 360f < h)
            {
                throw new ArgumentOutOfRangeException("h");
            }
            if (0f > s || 1f < s)
            {
                throw new ArgumentOutOfRangeException("s");
            }
            if (0f > b || 1f < b)
            {
                throw new ArgumentOutOfRangeException("b");
            }

            // Zero saturation is a grey: every channel is b×255, e.g. b = 0.5 gives 127.5, which
            // Convert.ToInt32 rounds to the even 128.
            if (0f == s)
            {
                return Color.FromArgb(a,
                    System.Convert.ToInt32(b * 255), System.Convert.ToInt32(b * 255), System.Convert.ToInt32(b * 255));
            }

            float fMax, fMid, fMin;
            int iSextant, iMax, iMid, iMin;

            // fMax and fMin are the largest and smallest channel values: above 0.5 brightness they
            // are b+s−b·s and b−s+b·s, otherwise b(1+s) and b(1−s); for s = 1 and b = 0.5 that
            // gives 1 and 0.
            if (0.5 < b)
            {
                fMax = b - (b * s) + s;
                fMin = b + (b * s) - s;
            }
            else
            {
                fMax = b + (b * s);
                fMin = b - (b * s);
            }

            // The sextant (0–5, or 6 for h = 360, which falls to the default case) decides which
            // channel gets max, mid and min; hues from 300 up are shifted by −360 so the red
            // sextant runs across 0.
            iSextant = (int)System.Math.Floor(h / 60f);
            if (300f <= h)
            {
                h -= 360f;
            }
            h /= 60f;
            // Brings h into the range where fMid is a linear blend: h = 120 gives sextant 2, h/60
            // = 2, minus 2 → 0, so fMid = fMin; h = 90 gives sextant 1, 1.5 − 2 = −0.5, and the
            // odd-sextant formula fMin − h(fMax − fMin) gives 0.5.
            h -= 2f * (float)System.Math.Floor(((iSextant + 1f) % 6f) / 2f);
            if (0 == iSextant % 2)
            {
                fMid = h * (fMax - fMin) + fMin;
            }
            else
            {
                fMid = fMin - h * (fMax - fMin);
            }

            iMax = System.Convert.ToInt32(fMax * 255);
            iMid = System.Convert.ToInt32(fMid * 255);
            iMin = System.Convert.ToInt32(fMin * 255);

            // Places max, mid and min per sextant; h = 120, s = 1, b = 0.5 lands in case 2 → (0,
            // 255, 0), and h = 30 lands in the default → (255, 128, 0).
            switch (iSextant)
            {
                case 1:
                    return Color.FromArgb(a, iMid, iMax, iMin);
                case 2:
                    return Color.FromArgb(a, iMin, iMax, iMid);
                case 3:
                    return Color.FromArgb(a, iMin, iMid, iMax);
                case 4:
                    return Color.FromArgb(a, iMid, iMin, iMax);
                case 5:
                    return Color.FromArgb(a, iMax, iMin, iMid);
                default:
                    return Color.FromArgb(a, iMax, iMid, iMin);
            }
        }
        #endregion

        /// <summary>
        /// Add RSS channel to the channel list
        /// </summary>
        /// <param name="Uri">RSS</param>
        private void AddChannel(string Uri)
        {
            // Null comes from a drop whose data has no string format, and then nothing is added.
            if (Uri == null)
                return;

            // Constructing the Uri throws UriFormatException for text that is not an absolute URI,
            // which the drop handler reports by exception type; the object is not used after that.
            Uri url = new Uri(Uri);
            // Channels are matched by exact URL string, so dropping a channel already in the list
            // does nothing.
            if (IsNewChannel(Uri))
            {
                // Wait cursor while SimpleRSS loads the feed; if loading throws, the catches in
                // RssCListView_DragDrop reset it.
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                SimpleRSS rss = new SimpleRSS(Uri, true);

                ListViewItem channel = new ListViewItem();
                channel.Text = Uri;
                // Tooltip puts title, description and link on separate lines.
                channel.ToolTipText = rss.Title + '\n' + rss.Description + '\n' + rss.Link;
                channel.Tag = rss;
                channel.BackColor = listsBackColor;
                channel.ForeColor = listsTextColor;
                // Dropped channels go to the top; the stripes are then recomputed because every
                // index below has shifted, and the OPML file is rewritten.
                RssCListView.Items.Insert(0, channel);

                ColorizeRssList();
                SaveChannels();
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }
        /// <summary>
        /// Used while loading the OPML file: builds the same item as AddChannel but passes false to
        /// SimpleRSS, appends so file order is kept, and leaves the cursor alone.
        /// </summary>
        private void QuickChannelAdding(string Uri)
        {
            if (IsNewChannel(Uri))
            {
                SimpleRSS rss = new SimpleRSS(Uri, false);
                ListViewItem channel = new ListViewItem();
                channel.Text = Uri;
                channel.ToolTipText = rss.Title + '\n' + rss.Description + '\n' + rss.Link;
                channel.Tag = rss;
                channel.BackColor = listsBackColor;
                channel.ForeColor = listsTextColor;
                RssCListView.Items.Add(channel);

                ColorizeRssList();
                SaveChannels();
            }
        }
        /// <summary>
        /// Initialize RssCListView items colors
        /// </summary>
        private void ColorizeRssList()
        {
            // Alternates two translucent backgrounds from the top, index 0 white, 1 pale blue, 2
            // white and so on, overriding the back colour set when each item was created.
            bool tick = false;
            foreach (ListViewItem channel in RssCListView.Items)
            {
                if (tick) //chess order
                    channel.BackColor = Color.FromArgb(100, 237, 243, 254);
                else
                    channel.BackColor = Color.FromArgb(100, 255, 255, 255);
                tick = !tick;
            }
        }
        /// <summary>
        /// If Channel already exist return false
        /// </summary>
        /// <param name="Uri"></param>
        /// <returns></returns>
        private bool IsNewChannel(string Uri)
        {
            foreach (ListViewItem channel in RssCListView.Items)
            {
                if (((SimpleRSS)channel.Tag).Url == Uri)
                    return false;
            }
            return true;
        }
        /// <summary>
        /// Init m3u file and execute it in play list via interop call
        /// Note: - m3u must be an absolute path
        /// </summary>
        private void CreateM3U()
        {
            // FileInfo.Create overwrites any existing file at the chosen path, and the lines are
            // written in the system's default ANSI encoding.
            FileInfo fi = new FileInfo(saveFileDialog.FileName);
            System.IO.StreamWriter m3uList = new System.IO.StreamWriter(fi.Create(), Encoding.Default);
            foreach (string track in trackList)
            {
                m3uList.WriteLine(track);
            }
            // Leaves one empty line after the last track.
            m3uList.Write(m3uList.NewLine);
            // Closing before the call means the file is complete on disk when ExecutePlayList
            // receives its path.
            m3uList.Close();
            //Play List
            InteropHelper.ExecutePlayList(this.dlgwnd, saveFileDialog.FileName);
        }

        #region Bounds for node highlighting
        /// <summary>
        /// Node bounds widened to the tree's right edge, e.g. a node starting at x = 40 in a 200 px
        /// tree gets width 160; used for the row fill and the focus rectangle.
        /// </summary>
        private Rectangle ControlBounds(TreeNode node)
        {
            Rectangle controlBounds = node.Bounds;
            controlBounds.Width = MediaCTreeView.Bounds.Width - controlBounds.X;

            return controlBounds;
        }

        private Rectangle TextBounds(TreeNode node)
        {
            Rectangle textBounds = node.Bounds;
            // A Graphics is created only for measuring and disposed right after.
            Graphics g = MediaCTreeView.CreateGraphics();
            // The measured width is truncated before the padding is added, so text measuring 50.4
            // px gives 56.
            textBounds.Width = (int)g.MeasureString(node.Text, MediaCTreeView.Font).Width + 6; //3 left and 3 rigth
            g.Dispose();
            return textBounds;
        }

        #endregion
        /// <summary>
        /// Draw the selected node background
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MediaCTreeView_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            // Nodes with zero height have no laid-out row, such as those under a collapsed parent,
            // and are skipped.
            if (e.Node.Bounds.Height != 0)
            {
                SolidBrush brush = new SolidBrush(Color.Transparent);
                SolidBrush textBrush = new SolidBrush(Color.Transparent);
                System.Drawing.Font fnt = MediaCTreeView.Font;

                // If the node is selected
                if ((e.State & TreeNodeStates.Selected) != 0)
                {
                    brush.Color = Color.Transparent;
                    // Selected nodes draw their text in white; other nodes use their own
                    // ForeColor, which Proceed copies from the channel item.
                    textBrush.Color = Color.White;
                    e.Graphics.FillRectangle(brush, ControlBounds(e.Node));
                    e.Graphics.DrawString(e.Node.Text, fnt, textBrush, TextBounds(e.Node));
                }
                else
                {
                    brush.Color = e.Node.BackColor;
                    textBrush.Color = e.Node.ForeColor;
                    // check to see if it is a root node
                    if (e.Node.Level == 0)
                    {
                        brush.Color = Color.Transparent;
                        e.Graphics.FillRectangle(brush, ControlBounds(e.Node));
                        e.Graphics.DrawString(e.Node.Text, fnt, textBrush, TextBounds(e.Node));
                    }
                    else
                    {
                        brush.Color = Color.Transparent;
                        e.Graphics.FillRectangle(brush, ControlBounds(e.Node));
                        e.Graphics.DrawString(e.Node.Text, fnt, textBrush, TextBounds(e.Node));
                    }
                }

                // If the node has focus
                if ((e.State & TreeNodeStates.Focused) != 0)
                {
                    using (Pen focusPen = new Pen(Color.Black))
                    {
                        focusPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                        Rectangle focusBounds = ControlBounds(e.Node);
                        // Shrinks by 1 px so the right and bottom edges drawn by DrawRectangle
                        // stay inside the bounds.
                        focusBounds.Size = new Size(focusBounds.Width - 1, focusBounds.Height - 1);
                        e.Graphics.DrawRectangle(focusPen, focusBounds);
                    }
                }
                brush.Dispose();
                textBrush.Dispose();
            }
        }
     
 
        #region Navigation BarButton events Handlers
        private void NavigationPanelStrip_MouseLeave(object sender, EventArgs e)
        {
            // Collapses the navigation panel to a 7 px strip while the pointer is away.
            NavigationPanel.Size = new Size(7, NavigationPanel.Height);
        }

        private void NavigationPanelStrip_MouseEnter(object sender, EventArgs e)
        {
            // Back and Forward are refreshed from the browser history each time the panel opens,
            // so they reflect navigations made since it last closed.
            FrwrdBtn.Enabled = webBrowser.CanGoForward;
            BackBtn.Enabled = webBrowser.CanGoBack;
            NavigationPanel.Show();
            NavigationPanel.Size = panelSize;
        }

        private void BackBtn_Click(object sender, EventArgs e) //Back
        {
            if (webBrowser.CanGoBack)
                webBrowser.GoBack();
        }

        private void HomeBtn_Click(object sender, EventArgs e) //Home
        {
            // A null or malformed homePage makes the Uri constructor throw; the exception is
            // swallowed and the browser stays where it is.
            try
            {
                webBrowser.Navigate(new Uri(homePage));
            }
            catch (Exception) {}
        }

        private void RefrshBtn_Click(object sender, EventArgs e) //Refresh
        {
            webBrowser.Refresh();
        }

        private void StopBtn_Click(object sender, EventArgs e) //Stop
        {
            webBrowser.Stop();
        }

        private void FrwrdBtn_Click(object sender, EventArgs e) //Forvard
        {
            if (webBrowser.CanGoForward)
                webBrowser.GoForward();
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            // Navigates to the text of the hidden address box; both this button and the box are
            // hidden in the constructor.
            webBrowser.Navigate(toolStripTextBox1.Text);
        }

        private void splitButton_Click(object sender, EventArgs e)
        {
            // Toggles the RSS panel and swaps the button image; indices 0 and 1 are the
            // Split_BTN_ON and Split_BTN_OFF entries ApplySkin loads, so skinIL must hold both.
            splitContainer.Panel2Collapsed = !splitContainer.Panel2Collapsed;
            if (splitContainer.Panel2Collapsed)
            {
                this.splitButton.Image = skinIL.Images[0];
            }
            else
            {
                this.splitButton.Image = skinIL.Images[1];
            }
        }

        private void webBrowser_ProgressChanged(object sender, WebBrowserProgressChangedEventArgs e)
        {
            try
            {
                // Maximum is set before Value so the value is checked against the new range, and
                // CurrentProgress is clamped into 0..Maximum: a report of −1 with a maximum of
                // 10000 gives 0.
                toolStripProgressBar.Maximum = (int)e.MaximumProgress;
                toolStripProgressBar.Value = (int)Math.Max(0, Math.Min(e.CurrentProgress, e.MaximumProgress));
                // Any exception here, such as from a missing document, is ignored and leaves the
                // bar and label as they were.
                toolStripLabel1.Text = webBrowser.Document.Title;
            }
            catch (Exception) { }
        }
        #endregion

        /// <summary>
        /// Rebuild list of optional url interpret them as RSS channels
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ProceedBtn_Click(object sender, EventArgs e)
        {
            // Builds the media tree from every checked channel, first parsing a channel that has
            // not been parsed yet and refreshing its tooltip. Each click appends new channel
            // nodes, and nodes from earlier clicks stay.
            try
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                if (RssCListView.CheckedItems.Count > 0)
                {
                    foreach (ListViewItem item in RssCListView.CheckedItems)
                    {
                        SimpleRSS rss = (SimpleRSS)item.Tag;
                        if (!rss.IsUpdate)
                        {
                            rss.InitParsing();
                            item.ToolTipText = rss.Title + '\n' + rss.Description + '\n' + rss.Link;
                        }
                        TreeNode channel = new TreeNode();
                        // The combo text picks the MIME whitelist stored in the channel node's
                        // Tag; if neither value is selected the Tag stays null and every item is
                        // accepted.
                        switch (Convert.ToString(chooseTypeCB.SelectedItem))
                        {
                            case "Funny Audio":
                                List<String> mimetypeaudio = new List<string>();
                                mimetypeaudio.Add("audio/mpeg");
                                mimetypeaudio.Add("audio/wma");
                                channel.Tag = mimetypeaudio;
                                break;
                            case "Funny Video":
                                List<String> mimetypevideo = new List<string>();
                                mimetypevideo.Add("video/mpeg");
                                mimetypevideo.Add("video/wmv");
                                mimetypevideo.Add("video/mpg");
                                channel.Tag = mimetypevideo;
                                break;
                        }
                        channel.Text = rss.Title;
                        channel.ToolTipText = item.ToolTipText;
                        channel.ForeColor = item.ForeColor;
                        foreach (SimpleRSSItem items in rss.Items)
                        {
                            // Matching is exact and case-sensitive: under Funny Audio an item
                            // typed 'audio/mpeg' is listed while one typed 'audio/mp3' is not.
                            if (channel.Tag == null || ((List<String>)channel.Tag).Contains(items.MimeType))
                            {
                                TreeNode node = new TreeNode();
                                node.Text = items.Title;
                                node.ForeColor = item.ForeColor;
                                node.ToolTipText = items.Title + "\n\n" + items.Link + '\n';
                                // The SimpleRSSItem is kept in Tag; the download buttons enqueue
                                // these tags.
                                node.Tag = items;
                                channel.Nodes.Add(node);
                            }
                        }
                        // Channels with no matching items are not added at all.
                        if (channel.Nodes.Count > 0)
                        {
                            channel.Expand();
                            MediaCTreeView.Nodes.Add(channel);
                        }

                    }
                }
                else
                {
                    this.Cursor = System.Windows.Forms.Cursors.Default;
                    // Releases mouse capture on the toolbar before the modal message box opens.
                    RssToolStrip.Capture = false;
                    InteropHelper.NativeMB(LanguageSettings.GetLangString(StringIDs.IDS_AVFS_MSG_YMCI), 0, LanguageSettings.GetLangString(StringIDs.IDS_AVFS_FSCAPTION));
                }
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
            catch (Exception e1)
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
                InteropHelper.NativeMB(e1.Message, 0, LanguageSettings.GetLangString(StringIDs.IDS_AVFS_FSCAPTION));
            }
            finally
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }
        /// <summary>
        /// Ticks every channel, marking it as input for Proceed.
        /// </summary>
        private void selectAllItemsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in RssCListView.Items)
            {
                item.Checked = true;
            }
        }
        /// <summary>
        /// Clears selection and focus on every item; check marks are unchanged.
        /// </summary>
        private void deselectAllItemsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in RssCListView.Items)
            {
                item.Selected = false;
                item.Focused = false;
            }
        }
        private void selectAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in RssCListView.Items)
            {
                item.Selected = true;
            }
        }
        /// <summary>
        /// Flips each item's selection state; check marks are unchanged.
        /// </summary>
        private void invertSelectionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < RssCListView.Items.Count; ++i)
            {
                RssCListView.Items[i].Selected = !RssCListView.Items[i].Selected;
            }
        }
        /// <summary>
        /// Clears the list and saves, so default.opml is rewritten with no channels.
        /// </summary>
        private void clearListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RssCListView.Items.Clear();
            SaveChannels();
        }
        /// <summary>
        /// Wired to both Resize and SizeChanged so the column tracks the list width.
        /// </summary>
        private void RssCListView_SizeChanged(object sender, EventArgs e)
        {
            RssCListView.Columns[0].Width = RssCListView.Width - 5; //5 size of scrollbar
        }
        private void RssCListView_DragEnter(object sender, DragEventArgs e)
        {
            // Every drag is offered as a link; the data is examined only on drop.
            e.Effect = DragDropEffects.Link;
        }
        private void RssCListView_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                // Takes the dropped data as text, e.g. a URL dragged from a browser; data without
                // a string format gives null, which AddChannel ignores.
                AddChannel((string)e.Data.GetData("System.String"));
            }
            catch (System.Xml.Schema.XmlSchemaException)
            {
                // XML and schema errors raised while the feed loads are shown as the localized
                // invalid-feed message, while any other exception shows only its type name; each
                // branch resets the wait cursor AddChannel set.
                InteropHelper.NativeMB(LanguageSettings.GetLangString(StringIDs.IDS_AVFS_INVALID), 0, "Funny Space");
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
            catch (System.Xml.XmlException)
            {
                InteropHelper.NativeMB(LanguageSettings.GetLangString(StringIDs.IDS_AVFS_INVALID), 0, "Funny Space");
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
            catch (Exception e1)
            {
                InteropHelper.NativeMB(e1.GetType().ToString(), 0, "Funny Space");
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }
        private void checkSelectedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Turns the current selection into check marks, adding to checks already set.
            foreach (ListViewItem item in RssCListView.SelectedItems)
            {
                item.Checked = true;
            }
        }
        private void deleteItemToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Removes from the highest selected index downward so earlier removals do not
                // shift indices still to be removed; with items 1 and 3 selected, 3 goes first,
                // then 1.
                for (int i = RssCListView.SelectedIndices.Count - 1; i >= 0; --i)
                {
                    RssCListView.Items.RemoveAt(RssCListView.SelectedIndices[i]);
                }
                // Saves the shortened list and restores the alternating stripes.
                SaveChannels();
                ColorizeRssList();
            }
            catch (Exception e1)
            {
                InteropHelper.NativeMB(e1.Message, 0, LanguageSettings.GetLangString(StringIDs.IDS_AVFS_FSCAPTION));
            }
        }

        /// <summary>
        /// Selects the node under the pointer on any button press, so a right-click makes that node
        /// the target of Delete Item; pressing on empty space clears the selection.
        /// </summary>
        private void MediaCTreeView_MouseDown(object sender, MouseEventArgs e)
        {
            // Point where mouse is clicked.
            Point p = new Point(e.X, e.Y);

            // Get the node at the current mouse pointer location.
            TreeNode mouseNode = MediaCTreeView.GetNodeAt(p);

            // Select the node under the mouse pointer.
            MediaCTreeView.SelectedNode = mouseNode;
        }

        private void webBrowser_FileDownload(object sender, EventArgs e)
        {
            // Status label text is replaced when the browser starts a file download.
            toolStripLabel1.Text = LanguageSettings.GetLangString(StringIDs.IDS_AVFS_DWNLF);
        }

        private void clearMediaBtn_Click(object sender, EventArgs e)
        {
            MediaCTreeView.Nodes.Clear();
        }
        private void clearRSSListBtn_Click(object sender, EventArgs e)
        {
            RssCListView.Items.Clear();
        }

        private void MediaCTreeView_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Checking or unchecking a channel node copies its state to all its items; setting a
            // child's Checked raises this event again at level 1, where it stops, and children
            // never update their parent.
            if (e.Node.Level == 0)
            {
                foreach (TreeNode node in e.Node.Nodes)
                {
                    node.Checked = e.Node.Checked;
                }
            }
        }

        /// <summary>
        /// Variant of downloadMediaBtn_Click built on webClient: same checks and queue building,
        /// with a plain Queue and webClient_DownloadFileCompleted as the step that starts each
        /// item.
        /// </summary>
        private void webClientDownloadMedia_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty tree or no checked item throws an exception carrying the localized
                // message, and the catch shows it after resetting the toolbar.
                if (MediaCTreeView.Nodes.Count == 0)
                {
                    throw (new Exception(LanguageSettings.GetLangString(StringIDs.IDS_AVFS_MSG_YSAOE)));
                }

                bool flag = false;

                // Stops at the first checked item; only item nodes count, not channel nodes.
                foreach (TreeNode node in MediaCTreeView.Nodes)
                {
                    foreach (TreeNode item in node.Nodes)
                    {
                        if (item.Checked)
                        {
                            flag = true;
                            break;
                        }
                    }
                    if (flag) break;
                }

                if (!flag)
                {
                    throw (new Exception(LanguageSettings.GetLangString(StringIDs.IDS_AVFS_MSG_YMCI)));
                }

                // The dialog picks the playlist file, whose folder also receives the media.
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    downloadQueue = new Queue();
                    trackList = new List<string>();
                    downloadedFile = 1;
                    downloadMediaBtn.Enabled = false;
                    stopMediaDwnldBtn.Enabled = true;
                    trackList.Add("#EXTM3U");
                    foreach (TreeNode node in MediaCTreeView.Nodes)
                    {
                        foreach (TreeNode item in node.Nodes)
                        {
                            if (item.Checked)
                            {
                                downloadQueue.Enqueue(item.Tag);
                            }
                        }
                    }
                    downloadCount = downloadQueue.Count;
                    // A null EventArgs makes the completion handler start the first item.
                    webClient_DownloadFileCompleted(this, null);
                }
            }
            catch (Exception e1)
            {
                downloadCountLbl.Text = "";
                downloadMediaBtn.Enabled = true;
                stopMediaDwnldBtn.Enabled = false;
                downloadProgressBar.Value = 0;
                InteropHelper.NativeMB(e1.Message, 0, LanguageSettings.GetLangString(StringIDs.IDS_AVFS_FSCAPTION));
            }
        }

        /// <summary>
        /// Starts a batch download with fd: validates the tree, asks for the playlist path, queues
        /// the SimpleRSSItem of every checked item in tree order, and calls
        /// fd_DownloadComplete(null, null) to begin.
        /// </summary>
        private void downloadMediaBtn_Click(object sender, EventArgs e)
        {
            try
            {
                if (MediaCTreeView.Nodes.Count == 0)
                {
                    throw (new Exception(LanguageSettings.GetLangString(StringIDs.IDS_AVFS_MSG_YSAOE)));
                }

                bool flag = false;

                foreach (TreeNode node in MediaCTreeView.Nodes)
                {
                    foreach (TreeNode item in node.Nodes)
                    {
                        if (item.Checked)
                        {
                            flag = true;
                            break;
                        }
                    }
                    if (flag) break;
                }

                if (!flag)
                {
                    throw (new Exception(LanguageSettings.GetLangString(StringIDs.IDS_AVFS_MSG_YMCI)));
                }

                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // A synchronized wrapper, since the queue is dequeued in fd_DownloadComplete
                    // and cleared by stopMediaDwnldBtn_Click.
                    downloadQueue = Queue.Synchronized(new Queue());
                    trackList = new List<string>();
                    // Starting at 1 makes the label read '1 / N' for the first file, and #EXTM3U
                    // opens the playlist.
                    downloadedFile = 1;
                    downloadMediaBtn.Enabled = false;
                    stopMediaDwnldBtn.Enabled = true;
                    trackList.Add("#EXTM3U");
                    foreach (TreeNode node in MediaCTreeView.Nodes)
                    {
                        foreach (TreeNode item in node.Nodes)
                        {
                            if (item.Checked)
                            {
                                downloadQueue.Enqueue(item.Tag);
                            }
                        }
                    }
                    downloadCount = downloadQueue.Count;
                    fd_DownloadComplete(null, null);
                }
            }
            catch (Exception e1)
            {
                downloadCountLbl.Text = "";
                downloadMediaBtn.Enabled = true;
                stopMediaDwnldBtn.Enabled = false;
                downloadProgressBar.Value = 0;
                // Releases any mouse capture on the toolbar before the modal message box opens.
                MediaToolStrip.Capture = false;
                InteropHelper.NativeMB(e1.Message, 0, LanguageSettings.GetLangString(StringIDs.IDS_AVFS_FSCAPTION));
            }
        }

        /// <summary>
        /// Step for the webClient path: null or a successful completion starts the next queued item
        /// or, once the queue is empty, writes the playlist; a cancelled completion resets the
        /// toolbar and empties the queue.
        /// </summary>
        private void webClient_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            try
            {
                if (e == null || !e.Cancelled)
                {
                    // A transfer error is rethrown into the catch, which only shows it, so no
                    // further item is started after an error.
                    if (e != null && e.Error != null)
                        throw (e.Error);
                    downloadProgressBar.Value = 0;

                    if (downloadQueue.Count != 0)
                    {
                        downloadCountLbl.Text = downloadedFile + "/" + downloadCount;

                        SimpleRSSItem item = (SimpleRSSItem)downloadQueue.Dequeue();
                        if (!Directory.Exists(Path.GetDirectoryName(saveFileDialog.FileName)))
                        {
                            Directory.CreateDirectory(Path.GetDirectoryName(saveFileDialog.FileName));
                        }
                        // Only the last path segment of the item's FileName is used, e.g.
                        // 'a/b/track.mp3' → 'track.mp3'; an empty result, '.' and '..' are
                        // rejected because they name a folder rather than a file.
                        string fileName = Path.GetFileName(item.FileName);
                        if (String.IsNullOrEmpty(fileName) || fileName == "." || fileName == "..")
                        {
                            throw new ArgumentException(item.FileName);
                        }
                        // The file goes into the playlist's folder and the playlist lists it by
                        // bare name, so it resolves relative to the M3U file.
                        webClient.DownloadFileAsync(new Uri(item.Link), Path.GetDirectoryName(saveFileDialog.FileName) + "\\" + fileName);
                        trackList.Add("#EXTINF:" + item.Title);
                        trackList.Add(fileName);
                        ++downloadedFile;
                    }
                    else
                    {
                        downloadCountLbl.Text = "";
                        downloadMediaBtn.Enabled = true;
                        stopMediaDwnldBtn.Enabled = false;
                        downloadProgressBar.Value = 0;
                        CreateM3U();
                    }
                }
                else
                {
                    downloadCountLbl.Text = "";
                    downloadMediaBtn.Enabled = true;
                    stopMediaDwnldBtn.Enabled = false;
                    downloadProgressBar.Value = 0;
                    // Emptying the queue after a cancellation means nothing more is started.
                    downloadQueue.Clear();
                }

            }
            catch (Exception e1)
            {
                InteropHelper.NativeMB(e1.Message, 0, "Funny Space:DownloadFileComleted");
            }
        }

        private void webClient_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            try
            {
                // WebClient reports 0–100, matching the bar's default range.
                downloadProgressBar.Value = e.ProgressPercentage;
            }
            catch (Exception e1)
            {
                InteropHelper.NativeMB(e1.Message, 0, "Funny Space:DownloadProgressChanged");
            }
        }

        private void MediaCTreeView_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {

        }

        private void webClientStopDownload_Click(object sender, EventArgs e)
        {
            try
            {
                // Cancels the current webClient transfer and writes a playlist of the items
                // started so far; trackList holds at least the header once a batch has begun.
                webClient.CancelAsync();
                if (trackList.Count != 0)
                    CreateM3U();
            }
            catch (Exception e1)
            {
                InteropHelper.NativeMB(e1.Message, 0, LanguageSettings.GetLangString(StringIDs.IDS_AVFS_FSCAPTION));
            }
        }

        /// <summary>
        /// Save rss channels in opml
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void saveOPMLBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // Exports the channel list to a file of the user's choice; default.opml is left as
                // it is.
                if (saveOPMLDlg.ShowDialog() == DialogResult.OK)
                {
                    SaveChannels(saveOPMLDlg.FileName);
                }
            }
            catch (Exception e1)
            {
                
                InteropHelper.NativeMB(e1.Message, 0, "Funny Space:saveOpml");
            }
        }

        private void clearMediaCMB_Click(object sender, EventArgs e)
        {
            if (MediaCTreeView.Nodes.Count > 0)
            {
                MediaCTreeView.Nodes.Clear();
            }
        }

        private void mediaListDelItmsCMB_Click(object sender, EventArgs e)
        {
            // Removes the selected node with its subtree, so deleting a channel drops all its
            // items.
            if (MediaCTreeView.SelectedNode != null)
                MediaCTreeView.SelectedNode.Remove();
        }

        private void checkAllMediaCMB_Click(object sender, EventArgs e)
        {
            // Sets each channel and then each of its items; the channel assignment already reaches
            // the items through MediaCTreeView_AfterCheck.
            foreach (TreeNode channel in MediaCTreeView.Nodes)
            {
                channel.Checked = true;
                foreach (TreeNode item in channel.Nodes)
                {
                    item.Checked = true;
                }
            }
        }

        private void unCheckAllItemsCMB_Click(object sender, EventArgs e)
        {
            foreach (TreeNode channel in MediaCTreeView.Nodes)
            {
                channel.Checked = false;
                foreach (TreeNode item in channel.Nodes)
                {
                    item.Checked = false;
                }
            }
        }

        private void chooseTypeCB_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only moves focus; the new type applies on the next Proceed and does not refilter the
            // existing tree.
            MediaCTreeView.Focus();
        }

        private void webBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            StopBtn.Enabled = false;
        }

        /// <summary>
        /// Stop is enabled from the start of a navigation until DocumentCompleted disables it.
        /// </summary>
        private void webBrowser_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            StopBtn.Enabled = true;
        }

        private void collapseAllNodesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Collapses every channel node, hiding its items.
            foreach (TreeNode channel in MediaCTreeView.Nodes)
            {
                channel.Collapse();
            }
        }

        private void MediaListContextMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Cancelling the opening keeps the menu from showing on an empty tree;
            // contextMenuStrip1 shares this handler.
            if (MediaCTreeView.Nodes.Count == 0)
            {
                e.Cancel = true;
            }
        }

        private void RssListContextMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Same rule for the channel list; contextMenuStrip2 shares this handler.
            if (RssCListView.Items.Count == 0)
            {
                e.Cancel = true;
            }
        }

        #region IMethods Members

        /// <summary>
        /// Unlike the public HomePage, setting this stores the address and navigates to it at once;
        /// an invalid address is still stored, and the navigation exception is swallowed.
        /// </summary>
        string IMethods.HomePage
        {
            get
            {
                return homePage;
            }
            set
            {
                try
                {
                    homePage = value;
                    webBrowser.Navigate(new Uri(homePage));
                }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// Width, Height, Top, Left, Visible, Show, Hide and Update all forward straight to the
        /// UserControl's own members.
        /// </summary>
        int IMethods.Width
        {
            get
            {
                return this.Width;
            }
            set
            {
                this.Width = value;
            }
        }

        int IMethods.Height
        {
            get
            {
                return this.Height;
            }
            set
            {
                this.Height = value;
            }
        }

        string IMethods.XmlSkinPath
        {
            get
            {
                return xmlSkinPath;
            }
            set
            {
                // Setting the path applies the skin immediately; setting the same path again
                // re-reads the file and re-applies it.
                xmlSkinPath = value;
                ApplySkin();
            }
        }

        /// <summary>
        /// Stops the fd batch: cancels the transfer, restores the idle toolbar, empties the queue
        /// so nothing more is started from it, and writes a playlist of what was started, including
        /// the interrupted file whose lines were already added.
        /// </summary>
        private void stopMediaDwnldBtn_Click(object sender, EventArgs e)
        {
            try
            {
                fd.Cancel();
                downloadCountLbl.Text = "";
                downloadMediaBtn.Enabled = true;
                stopMediaDwnldBtn.Enabled = false;
                downloadProgressBar.Value = 0;
                downloadQueue.Clear();
                if (trackList.Count != 0) 
                    CreateM3U();
            }
            catch (Exception e1)
            {
                InteropHelper.NativeMB(e1.Message, 0, LanguageSettings.GetLangString(StringIDs.IDS_AVFS_FSCAPTION));
            }
        }

        private void RssCListView_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
            // Lets the ListView draw each item with its default rendering.
            e.DrawDefault = true;
        }

        /// <summary>
        /// Host window handle, later passed to InteropHelper.ExecutePlayList by CreateM3U.
        /// </summary>
        public IntPtr SetWnd
        {
            set { dlgwnd = value; }
            get { return dlgwnd; }
        }

        public void SaveSettings()
        {

            // Lets the host save the splitter position on demand, just as at application exit.
            Application_ApplicationExit(null, null);
        }

        int IMethods.Top
        {
            get { return this.Top; }
            set { this.Top = value; }
        }

        int IMethods.Left
        {
            get { return this.Left; }
            set { this.Left = value; }
        }

        bool IMethods.Visible
        {
            get { return this.Visible; }
            set { this.Visible = value; }
        }

        void IMethods.Show()
        {
            this.Show();
        }

        void IMethods.Hide()
        {
            this.Hide();
        }

        void IMethods.Update()
        {
            // Control.Update repaints any invalidated areas right away.
            this.Update();
        }
        #endregion
    }
}
