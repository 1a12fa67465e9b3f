using System;
using System.Drawing;
using System.Windows.Forms;

namespace AVFunnySpace
{
    partial class AVFunnySpaceCtrl
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.WebBrowser webBrowser;
        private System.Windows.Forms.Panel NavigationPanel;
        private System.Windows.Forms.ToolStrip NavigationPanelStrip;
        private System.Windows.Forms.ToolStripButton BackBtn;
        private System.Windows.Forms.ToolStripButton HomeBtn;
        private System.Windows.Forms.ToolStripButton RefrshBtn;
        private System.Windows.Forms.ToolStripButton StopBtn;
        private System.Windows.Forms.SplitContainer splitContainer;
        private System.Windows.Forms.ToolStrip WebStatusStrip;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.Button splitButton;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar;
        private System.Windows.Forms.ToolStrip RssToolStrip;
        private System.Windows.Forms.Splitter fieldSplitter;
        private System.Windows.Forms.ToolStripButton ProceedBtn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ContextMenuStrip RssListContextMenu;
        private CustomToolStripMenuItem selectAllItemsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripTextBox toolStripTextBox1;
        private System.Windows.Forms.ToolStrip MediaToolStrip;
        private System.Windows.Forms.ToolStripButton downloadMediaBtn;
        private System.Windows.Forms.ToolStripButton clearMediaBtn;
        private CustomToolStripMenuItem deselectAllItemsToolStripMenuItem;
        private CustomToolStripMenuItem invertSelectionToolStripMenuItem;
        private System.Windows.Forms.ToolStripComboBox chooseTypeCB;
        private System.Windows.Forms.ToolTip RSStoolTip;
        private CustomToolStripMenuItem clearListToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private CustomToolStripMenuItem selectAllToolStripMenuItem;
        private CustomToolStripMenuItem checkSelectedToolStripMenuItem;
        private CustomToolStripMenuItem deleteItemToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip MediaListContextMenu;
        private CustomToolStripMenuItem checkAllMediaCMB;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private CustomToolStripMenuItem clearMediaCMB;
        private CustomToolStripMenuItem mediaListDelItmsCMB;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripButton clearRSSListBtn;
        private System.Windows.Forms.ListView RssCListView;
        private System.Windows.Forms.ColumnHeader RSSList;
        private System.Windows.Forms.TreeView MediaCTreeView;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripProgressBar downloadProgressBar;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.ToolStripLabel downloadCountLbl;
        private System.Windows.Forms.ToolStripButton stopMediaDwnldBtn;
        private System.Windows.Forms.ToolStripButton saveOPMLBtn;
        private System.Windows.Forms.ImageList skinIL;
        private System.Windows.Forms.ToolStripButton FrwrdBtn;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.SaveFileDialog saveOPMLDlg;
        private CustomToolStripMenuItem unCheckAllItemsCMB;
        private CustomToolStripMenuItem collapseAllNodesToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AVFunnySpaceCtrl));
            this.NavigationPanel = new System.Windows.Forms.Panel();
            this.NavigationPanelStrip = new System.Windows.Forms.ToolStrip();
            this.BackBtn = new System.Windows.Forms.ToolStripButton();
            this.HomeBtn = new System.Windows.Forms.ToolStripButton();
            this.RefrshBtn = new System.Windows.Forms.ToolStripButton();
            this.StopBtn = new System.Windows.Forms.ToolStripButton();
            this.FrwrdBtn = new System.Windows.Forms.ToolStripButton();
            this.RssListContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.selectAllItemsToolStripMenuItem = new CustomToolStripMenuItem();
            this.checkSelectedToolStripMenuItem = new CustomToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.selectAllToolStripMenuItem = new CustomToolStripMenuItem();
            this.deselectAllItemsToolStripMenuItem = new CustomToolStripMenuItem();
            this.invertSelectionToolStripMenuItem = new CustomToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.clearListToolStripMenuItem = new CustomToolStripMenuItem();
            this.deleteItemToolStripMenuItem = new CustomToolStripMenuItem();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.webBrowser = new System.Windows.Forms.WebBrowser();
            this.splitButton = new System.Windows.Forms.Button();
            this.WebStatusStrip = new System.Windows.Forms.ToolStrip();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripTextBox1 = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.MediaCTreeView = new System.Windows.Forms.TreeView();
            this.MediaListContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.checkAllMediaCMB = new CustomToolStripMenuItem();
            this.unCheckAllItemsCMB = new CustomToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.clearMediaCMB = new CustomToolStripMenuItem();
            this.mediaListDelItmsCMB = new CustomToolStripMenuItem();
            this.collapseAllNodesToolStripMenuItem = new CustomToolStripMenuItem();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.RssToolStrip = new System.Windows.Forms.ToolStrip();
            this.ProceedBtn = new System.Windows.Forms.ToolStripButton();
            this.saveOPMLBtn = new System.Windows.Forms.ToolStripButton();
            this.clearRSSListBtn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.chooseTypeCB = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.fieldSplitter = new System.Windows.Forms.Splitter();
            this.MediaToolStrip = new System.Windows.Forms.ToolStrip();
            this.downloadMediaBtn = new System.Windows.Forms.ToolStripButton();
            this.stopMediaDwnldBtn = new System.Windows.Forms.ToolStripButton();
            this.clearMediaBtn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.downloadProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.downloadCountLbl = new System.Windows.Forms.ToolStripLabel();
            this.RssCListView = new System.Windows.Forms.ListView();
            this.RSSList = new System.Windows.Forms.ColumnHeader();
            this.RSStoolTip = new System.Windows.Forms.ToolTip(this.components);
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.skinIL = new System.Windows.Forms.ImageList(this.components);
            this.saveOPMLDlg = new System.Windows.Forms.SaveFileDialog();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.NavigationPanel.SuspendLayout();
            this.NavigationPanelStrip.SuspendLayout();
            this.RssListContextMenu.SuspendLayout();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.WebStatusStrip.SuspendLayout();
            this.MediaListContextMenu.SuspendLayout();
            this.RssToolStrip.SuspendLayout();
            this.MediaToolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // NavigationPanel
            // 
            this.NavigationPanel.Controls.Add(this.NavigationPanelStrip);
            this.NavigationPanel.Location = new System.Drawing.Point(0, 0);
            this.NavigationPanel.Name = "NavigationPanel";
            this.NavigationPanel.Size = new System.Drawing.Size(7, 29);
            this.NavigationPanel.TabIndex = 5;
            // 
            // NavigationPanelStrip
            // 
            this.NavigationPanelStrip.AutoSize = false;
            this.NavigationPanelStrip.BackColor = System.Drawing.Color.Transparent;
            this.NavigationPanelStrip.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.NavigationPanelStrip.CanOverflow = false;
            this.NavigationPanelStrip.Dock = System.Windows.Forms.DockStyle.Fill;
            this.NavigationPanelStrip.GripMargin = new System.Windows.Forms.Padding(0);
            this.NavigationPanelStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.NavigationPanelStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.BackBtn,
            this.HomeBtn,
            this.RefrshBtn,
            this.StopBtn,
            this.FrwrdBtn});
            this.NavigationPanelStrip.Location = new System.Drawing.Point(0, 0);
            this.NavigationPanelStrip.Name = "NavigationPanelStrip";
            this.NavigationPanelStrip.Padding = new System.Windows.Forms.Padding(0);
            this.NavigationPanelStrip.Size = new System.Drawing.Size(7, 29);
            this.NavigationPanelStrip.TabIndex = 4;
            this.NavigationPanelStrip.MouseEnter += new System.EventHandler(this.NavigationPanelStrip_MouseEnter);
            this.NavigationPanelStrip.MouseLeave += new System.EventHandler(this.NavigationPanelStrip_MouseLeave);
            // 
            // BackBtn
            // 
            this.BackBtn.BackColor = System.Drawing.Color.Transparent;
            this.BackBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.BackBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BackBtn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.BackBtn.Name = "BackBtn";
            this.BackBtn.Size = new System.Drawing.Size(23, 26);
            this.BackBtn.ToolTipText = "Back";
            this.BackBtn.Click += new System.EventHandler(this.BackBtn_Click);
            // 
            // HomeBtn
            // 
            this.HomeBtn.BackColor = System.Drawing.Color.Transparent;
            this.HomeBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.HomeBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.HomeBtn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.HomeBtn.Name = "HomeBtn";
            this.HomeBtn.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.HomeBtn.Size = new System.Drawing.Size(23, 26);
            this.HomeBtn.ToolTipText = "Home";
            this.HomeBtn.Click += new System.EventHandler(this.HomeBtn_Click);
            // 
            // RefrshBtn
            // 
            this.RefrshBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.RefrshBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.RefrshBtn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.RefrshBtn.Name = "RefrshBtn";
            this.RefrshBtn.Size = new System.Drawing.Size(23, 26);
            this.RefrshBtn.ToolTipText = "Refresh";
            this.RefrshBtn.Click += new System.EventHandler(this.RefrshBtn_Click);
            // 
            // StopBtn
            // 
            this.StopBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.StopBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.StopBtn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.StopBtn.Name = "StopBtn";
            this.StopBtn.Size = new System.Drawing.Size(23, 26);
            this.StopBtn.ToolTipText = "Stop";
            this.StopBtn.Click += new System.EventHandler(this.StopBtn_Click);
            // 
            // FrwrdBtn
            // 
            this.FrwrdBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.FrwrdBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.FrwrdBtn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.FrwrdBtn.Name = "FrwrdBtn";
            this.FrwrdBtn.Size = new System.Drawing.Size(23, 26);
            this.FrwrdBtn.ToolTipText = "Forward";
            this.FrwrdBtn.Click += new System.EventHandler(this.FrwrdBtn_Click);
            // 
            // RssListContextMenu
            // 
            this.RssListContextMenu.DropShadowEnabled = false;
            this.RssListContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.selectAllItemsToolStripMenuItem,
            this.checkSelectedToolStripMenuItem,
            this.toolStripSeparator5,
            this.selectAllToolStripMenuItem,
            this.deselectAllItemsToolStripMenuItem,
            this.invertSelectionToolStripMenuItem,
            this.toolStripSeparator4,
            this.clearListToolStripMenuItem,
            this.deleteItemToolStripMenuItem});
            this.RssListContextMenu.Name = "RssListContextMenu";
            this.RssListContextMenu.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.RssListContextMenu.ShowCheckMargin = true;
            this.RssListContextMenu.ShowImageMargin = false;
            this.RssListContextMenu.Size = new System.Drawing.Size(160, 170);
            this.RssListContextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.RssListContextMenu_Opening);
            // 
            // selectAllItemsToolStripMenuItem
            // 
            this.selectAllItemsToolStripMenuItem.Name = "selectAllItemsToolStripMenuItem";
            this.selectAllItemsToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.selectAllItemsToolStripMenuItem.Text = "Check All Items";
            this.selectAllItemsToolStripMenuItem.Click += new System.EventHandler(this.selectAllItemsToolStripMenuItem_Click);
            // 
            // checkSelectedToolStripMenuItem
            // 
            this.checkSelectedToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.checkSelectedToolStripMenuItem.Name = "checkSelectedToolStripMenuItem";
            this.checkSelectedToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.checkSelectedToolStripMenuItem.Text = "Check Selected";
            this.checkSelectedToolStripMenuItem.Click += new System.EventHandler(this.checkSelectedToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(156, 6);
            // 
            // selectAllToolStripMenuItem
            // 
            this.selectAllToolStripMenuItem.Name = "selectAllToolStripMenuItem";
            this.selectAllToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.selectAllToolStripMenuItem.Text = "Select All Items";
            this.selectAllToolStripMenuItem.Click += new System.EventHandler(this.selectAllToolStripMenuItem_Click);
            // 
            // deselectAllItemsToolStripMenuItem
            // 
            this.deselectAllItemsToolStripMenuItem.Name = "deselectAllItemsToolStripMenuItem";
            this.deselectAllItemsToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.deselectAllItemsToolStripMenuItem.Text = "Deselect All Items";
            this.deselectAllItemsToolStripMenuItem.Click += new System.EventHandler(this.deselectAllItemsToolStripMenuItem_Click);
            // 
            // invertSelectionToolStripMenuItem
            // 
            this.invertSelectionToolStripMenuItem.Name = "invertSelectionToolStripMenuItem";
            this.invertSelectionToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.invertSelectionToolStripMenuItem.Text = "Invert Selection";
            this.invertSelectionToolStripMenuItem.Click += new System.EventHandler(this.invertSelectionToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(156, 6);
            // 
            // clearListToolStripMenuItem
            // 
            this.clearListToolStripMenuItem.Name = "clearListToolStripMenuItem";
            this.clearListToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.clearListToolStripMenuItem.Text = "Clear List";
            this.clearListToolStripMenuItem.Click += new System.EventHandler(this.clearListToolStripMenuItem_Click);
            // 
            // deleteItemToolStripMenuItem
            // 
            this.deleteItemToolStripMenuItem.Name = "deleteItemToolStripMenuItem";
            this.deleteItemToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.deleteItemToolStripMenuItem.Text = "Delete Items";
            this.deleteItemToolStripMenuItem.Click += new System.EventHandler(this.deleteItemToolStripMenuItem_Click);
            // 
            // splitContainer
            // 
            this.splitContainer.BackColor = System.Drawing.Color.Red;
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.Location = new System.Drawing.Point(0, 0);
            this.splitContainer.Margin = new System.Windows.Forms.Padding(0);
            this.splitContainer.Name = "splitContainer";
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.NavigationPanel);
            this.splitContainer.Panel1.Controls.Add(this.webBrowser);
            this.splitContainer.Panel1.Controls.Add(this.splitButton);
            this.splitContainer.Panel1.Controls.Add(this.WebStatusStrip);
            this.splitContainer.Panel1MinSize = 500;
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.MediaCTreeView);
            this.splitContainer.Panel2.Controls.Add(this.splitter1);
            this.splitContainer.Panel2.Controls.Add(this.RssToolStrip);
            this.splitContainer.Panel2.Controls.Add(this.fieldSplitter);
            this.splitContainer.Panel2.Controls.Add(this.MediaToolStrip);
            this.splitContainer.Panel2.Controls.Add(this.RssCListView);
            this.splitContainer.Panel2MinSize = 100;
            this.splitContainer.Size = new System.Drawing.Size(0, 0);
            this.splitContainer.SplitterDistance = 500;
            this.splitContainer.SplitterWidth = 2;
            this.splitContainer.TabIndex = 8;
            // 
            // webBrowser
            // 
            this.webBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser.Location = new System.Drawing.Point(0, 0);
            this.webBrowser.Margin = new System.Windows.Forms.Padding(0);
            this.webBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser.Name = "webBrowser";
            this.webBrowser.ScriptErrorsSuppressed = true;
            this.webBrowser.Size = new System.Drawing.Size(493, 20);
            this.webBrowser.TabIndex = 4;
            this.webBrowser.TabStop = false;
            this.webBrowser.Url = new System.Uri("about:blank", System.UriKind.Absolute);
            this.webBrowser.ProgressChanged += new System.Windows.Forms.WebBrowserProgressChangedEventHandler(this.webBrowser_ProgressChanged);
            this.webBrowser.Navigating += new System.Windows.Forms.WebBrowserNavigatingEventHandler(this.webBrowser_Navigating);
            this.webBrowser.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webBrowser_DocumentCompleted);
            this.webBrowser.FileDownload += new System.EventHandler(this.webBrowser_FileDownload);
            // 
            // splitButton
            // 
            this.splitButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.splitButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.splitButton.Dock = System.Windows.Forms.DockStyle.Right;
            this.splitButton.FlatAppearance.BorderSize = 0;
            this.splitButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.splitButton.Location = new System.Drawing.Point(493, 0);
            this.splitButton.Margin = new System.Windows.Forms.Padding(0);
            this.splitButton.Name = "splitButton";
            this.splitButton.Size = new System.Drawing.Size(7, 0);
            this.splitButton.TabIndex = 7;
            this.RSStoolTip.SetToolTip(this.splitButton, "Show/Hide RSS Control Panel");
            this.splitButton.UseVisualStyleBackColor = true;
            this.splitButton.Click += new System.EventHandler(this.splitButton_Click);
            // 
            // WebStatusStrip
            // 
            this.WebStatusStrip.AutoSize = false;
            this.WebStatusStrip.BackColor = System.Drawing.SystemColors.ControlLight;
            this.WebStatusStrip.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.WebStatusStrip.GripMargin = new System.Windows.Forms.Padding(0);
            this.WebStatusStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.WebStatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton1,
            this.toolStripProgressBar,
            this.toolStripSeparator3,
            this.toolStripTextBox1,
            this.toolStripLabel1});
            this.WebStatusStrip.Location = new System.Drawing.Point(0, -18);
            this.WebStatusStrip.Name = "WebStatusStrip";
            this.WebStatusStrip.Padding = new System.Windows.Forms.Padding(0);
            this.WebStatusStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.WebStatusStrip.ShowItemToolTips = false;
            this.WebStatusStrip.Size = new System.Drawing.Size(500, 18);
            this.WebStatusStrip.TabIndex = 6;
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(23, 15);
            this.toolStripButton1.Text = "toolStripButton1";
            this.toolStripButton1.ToolTipText = "Back";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // toolStripProgressBar
            // 
            this.toolStripProgressBar.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripProgressBar.AutoSize = false;
            this.toolStripProgressBar.BackColor = System.Drawing.Color.LightYellow;
            this.toolStripProgressBar.ForeColor = System.Drawing.SystemColors.Desktop;
            this.toolStripProgressBar.Name = "toolStripProgressBar";
            this.toolStripProgressBar.Size = new System.Drawing.Size(100, 14);
            this.toolStripProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 18);
            this.toolStripSeparator3.Visible = false;
            // 
            // toolStripTextBox1
            // 
            this.toolStripTextBox1.AutoSize = false;
            this.toolStripTextBox1.Font = new System.Drawing.Font("Tahoma", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.toolStripTextBox1.Name = "toolStripTextBox1";
            this.toolStripTextBox1.Size = new System.Drawing.Size(100, 10);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(44, 15);
            this.toolStripLabel1.Text = "RSSLink";
            this.toolStripLabel1.Visible = false;
            // 
            // MediaCTreeView
            // 
            this.MediaCTreeView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.MediaCTreeView.CheckBoxes = true;
            this.MediaCTreeView.ContextMenuStrip = this.MediaListContextMenu;
            this.MediaCTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MediaCTreeView.FullRowSelect = true;
            this.MediaCTreeView.Indent = 19;
            this.MediaCTreeView.LineColor = System.Drawing.Color.Red;
            this.MediaCTreeView.Location = new System.Drawing.Point(0, 257);
            this.MediaCTreeView.Margin = new System.Windows.Forms.Padding(0);
            this.MediaCTreeView.Name = "MediaCTreeView";
            this.MediaCTreeView.Size = new System.Drawing.Size(102, 0);
            this.MediaCTreeView.TabIndex = 15;
            this.MediaCTreeView.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.MediaCTreeView_NodeMouseDoubleClick);
            this.MediaCTreeView.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.MediaCTreeView_AfterCheck);
            this.MediaCTreeView.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.MediaCTreeView_DrawNode);
            this.MediaCTreeView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MediaCTreeView_MouseDown);
            // 
            // MediaListContextMenu
            // 
            this.MediaListContextMenu.DropShadowEnabled = false;
            this.MediaListContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.checkAllMediaCMB,
            this.unCheckAllItemsCMB,
            this.toolStripSeparator6,
            this.clearMediaCMB,
            this.mediaListDelItmsCMB,
            this.collapseAllNodesToolStripMenuItem});
            this.MediaListContextMenu.Name = "RssListContextMenu";
            this.MediaListContextMenu.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.MediaListContextMenu.ShowCheckMargin = true;
            this.MediaListContextMenu.ShowImageMargin = false;
            this.MediaListContextMenu.Size = new System.Drawing.Size(162, 120);
            this.MediaListContextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.MediaListContextMenu_Opening);
            // 
            // checkAllMediaCMB
            // 
            this.checkAllMediaCMB.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.checkAllMediaCMB.Name = "checkAllMediaCMB";
            this.checkAllMediaCMB.Size = new System.Drawing.Size(161, 22);
            this.checkAllMediaCMB.Text = "Check All Items";
            this.checkAllMediaCMB.Click += new System.EventHandler(this.checkAllMediaCMB_Click);
            // 
            // unCheckAllItemsCMB
            // 
            this.unCheckAllItemsCMB.Name = "unCheckAllItemsCMB";
            this.unCheckAllItemsCMB.Size = new System.Drawing.Size(161, 22);
            this.unCheckAllItemsCMB.Text = "UnCheck All Items";
            this.unCheckAllItemsCMB.Click += new System.EventHandler(this.unCheckAllItemsCMB_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(158, 6);
            // 
            // clearMediaCMB
            // 
            this.clearMediaCMB.Name = "clearMediaCMB";
            this.clearMediaCMB.Size = new System.Drawing.Size(161, 22);
            this.clearMediaCMB.Text = "Clear List";
            this.clearMediaCMB.Click += new System.EventHandler(this.clearMediaCMB_Click);
            // 
            // mediaListDelItmsCMB
            // 
            this.mediaListDelItmsCMB.Name = "mediaListDelItmsCMB";
            this.mediaListDelItmsCMB.Size = new System.Drawing.Size(161, 22);
            this.mediaListDelItmsCMB.Text = "Delete Item";
            this.mediaListDelItmsCMB.Click += new System.EventHandler(this.mediaListDelItmsCMB_Click);
            // 
            // collapseAllNodesToolStripMenuItem
            // 
            this.collapseAllNodesToolStripMenuItem.Name = "collapseAllNodesToolStripMenuItem";
            this.collapseAllNodesToolStripMenuItem.Size = new System.Drawing.Size(161, 22);
            this.collapseAllNodesToolStripMenuItem.Text = "Collapse All Nodes";
            this.collapseAllNodesToolStripMenuItem.Click += new System.EventHandler(this.collapseAllNodesToolStripMenuItem_Click);
            // 
            // splitter1
            // 
            this.splitter1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitter1.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter1.Location = new System.Drawing.Point(0, 256);
            this.splitter1.Margin = new System.Windows.Forms.Padding(5);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(102, 1);
            this.splitter1.TabIndex = 16;
            this.splitter1.TabStop = false;
            // 
            // RssToolStrip
            // 
            this.RssToolStrip.GripMargin = new System.Windows.Forms.Padding(0);
            this.RssToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.RssToolStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.RssToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ProceedBtn,
            this.saveOPMLBtn,
            this.clearRSSListBtn,
            this.toolStripSeparator1,
            this.chooseTypeCB,
            this.toolStripSeparator9});
            this.RssToolStrip.Location = new System.Drawing.Point(0, 231);
            this.RssToolStrip.Name = "RssToolStrip";
            this.RssToolStrip.Padding = new System.Windows.Forms.Padding(0);
            this.RssToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.RssToolStrip.Size = new System.Drawing.Size(102, 25);
            this.RssToolStrip.Stretch = true;
            this.RssToolStrip.TabIndex = 9;
            // 
            // ProceedBtn
            // 
            this.ProceedBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ProceedBtn.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.ProceedBtn.Name = "ProceedBtn";
            this.ProceedBtn.Size = new System.Drawing.Size(23, 22);
            this.ProceedBtn.ToolTipText = "Proceed RSS";
            this.ProceedBtn.Click += new System.EventHandler(this.ProceedBtn_Click);
            // 
            // saveOPMLBtn
            // 
            this.saveOPMLBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.saveOPMLBtn.ImageTransparentColor = System.Drawing.SystemColors.Menu;
            this.saveOPMLBtn.Name = "saveOPMLBtn";
            this.saveOPMLBtn.Size = new System.Drawing.Size(23, 22);
            this.saveOPMLBtn.ToolTipText = "Export to OPML";
            this.saveOPMLBtn.Click += new System.EventHandler(this.saveOPMLBtn_Click);
            // 
            // clearRSSListBtn
            // 
            this.clearRSSListBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.clearRSSListBtn.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.clearRSSListBtn.Name = "clearRSSListBtn";
            this.clearRSSListBtn.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.clearRSSListBtn.Size = new System.Drawing.Size(23, 22);
            this.clearRSSListBtn.ToolTipText = "Clear RSS List";
            this.clearRSSListBtn.Click += new System.EventHandler(this.clearRSSListBtn_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // chooseTypeCB
            // 
            this.chooseTypeCB.AutoSize = false;
            this.chooseTypeCB.AutoToolTip = true;
            this.chooseTypeCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.chooseTypeCB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chooseTypeCB.Items.AddRange(new object[] {
            "Funny Audio",
            "Funny Video"});
            this.chooseTypeCB.Margin = new System.Windows.Forms.Padding(1);
            this.chooseTypeCB.MaxDropDownItems = 2;
            this.chooseTypeCB.Name = "chooseTypeCB";
            this.chooseTypeCB.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.chooseTypeCB.Size = new System.Drawing.Size(121, 21);
            this.chooseTypeCB.Sorted = true;
            this.chooseTypeCB.ToolTipText = "Click here to choose data type \r\nyou want to get from news channel";
            this.chooseTypeCB.SelectedIndexChanged += new System.EventHandler(this.chooseTypeCB_SelectedIndexChanged);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(6, 25);
            // 
            // fieldSplitter
            // 
            this.fieldSplitter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.fieldSplitter.Dock = System.Windows.Forms.DockStyle.Top;
            this.fieldSplitter.Location = new System.Drawing.Point(0, 227);
            this.fieldSplitter.Margin = new System.Windows.Forms.Padding(5);
            this.fieldSplitter.Name = "fieldSplitter";
            this.fieldSplitter.Size = new System.Drawing.Size(102, 4);
            this.fieldSplitter.TabIndex = 12;
            this.fieldSplitter.TabStop = false;
            // 
            // MediaToolStrip
            // 
            this.MediaToolStrip.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.MediaToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.MediaToolStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.MediaToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.downloadMediaBtn,
            this.stopMediaDwnldBtn,
            this.clearMediaBtn,
            this.toolStripSeparator11,
            this.downloadProgressBar,
            this.downloadCountLbl});
            this.MediaToolStrip.Location = new System.Drawing.Point(0, -25);
            this.MediaToolStrip.Name = "MediaToolStrip";
            this.MediaToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.MediaToolStrip.Size = new System.Drawing.Size(102, 25);
            this.MediaToolStrip.TabIndex = 13;
            this.MediaToolStrip.Text = "toolStrip4";
            // 
            // downloadMediaBtn
            // 
            this.downloadMediaBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.downloadMediaBtn.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.downloadMediaBtn.Name = "downloadMediaBtn";
            this.downloadMediaBtn.Size = new System.Drawing.Size(23, 22);
            this.downloadMediaBtn.ToolTipText = "Download checked";
            this.downloadMediaBtn.Click += new System.EventHandler(this.downloadMediaBtn_Click);
            // 
            // stopMediaDwnldBtn
            // 
            this.stopMediaDwnldBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.stopMediaDwnldBtn.Enabled = false;
            this.stopMediaDwnldBtn.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.stopMediaDwnldBtn.Name = "stopMediaDwnldBtn";
            this.stopMediaDwnldBtn.Size = new System.Drawing.Size(23, 22);
            this.stopMediaDwnldBtn.ToolTipText = "Stop downloading";
            this.stopMediaDwnldBtn.Click += new System.EventHandler(this.stopMediaDwnldBtn_Click);
            // 
            // clearMediaBtn
            // 
            this.clearMediaBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.clearMediaBtn.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.clearMediaBtn.Name = "clearMediaBtn";
            this.clearMediaBtn.Size = new System.Drawing.Size(23, 22);
            this.clearMediaBtn.ToolTipText = "Clear Media List";
            this.clearMediaBtn.Click += new System.EventHandler(this.clearMediaBtn_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(6, 25);
            // 
            // downloadProgressBar
            // 
            this.downloadProgressBar.AutoSize = false;
            this.downloadProgressBar.Name = "downloadProgressBar";
            this.downloadProgressBar.Size = new System.Drawing.Size(100, 12);
            this.downloadProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            // 
            // downloadCountLbl
            // 
            this.downloadCountLbl.Name = "downloadCountLbl";
            this.downloadCountLbl.Size = new System.Drawing.Size(0, 0);
            // 
            // RssCListView
            // 
            this.RssCListView.AllowDrop = true;
            this.RssCListView.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.RssCListView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.RssCListView.CheckBoxes = true;
            this.RssCListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.RSSList});
            this.RssCListView.ContextMenuStrip = this.RssListContextMenu;
            this.RssCListView.Dock = System.Windows.Forms.DockStyle.Top;
            this.RssCListView.FullRowSelect = true;
            this.RssCListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.RssCListView.Location = new System.Drawing.Point(0, 0);
            this.RssCListView.Name = "RssCListView";
            this.RssCListView.Scrollable = false;
            this.RssCListView.ShowItemToolTips = true;
            this.RssCListView.Size = new System.Drawing.Size(102, 227);
            this.RssCListView.TabIndex = 14;
            this.RSStoolTip.SetToolTip(this.RssCListView, "   ");
            this.RssCListView.UseCompatibleStateImageBehavior = false;
            this.RssCListView.View = System.Windows.Forms.View.Details;
            this.RssCListView.Resize += new System.EventHandler(this.RssCListView_SizeChanged);
            this.RssCListView.SizeChanged += new System.EventHandler(this.RssCListView_SizeChanged);
            this.RssCListView.DragDrop += new System.Windows.Forms.DragEventHandler(this.RssCListView_DragDrop);
            this.RssCListView.DragEnter += new System.Windows.Forms.DragEventHandler(this.RssCListView_DragEnter);
            // 
            // RSSList
            // 
            this.RSSList.Width = 120;
            // 
            // RSStoolTip
            // 
            this.RSStoolTip.AutomaticDelay = 1000;
            this.RSStoolTip.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.RSStoolTip.IsBalloon = true;
            this.RSStoolTip.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.RSStoolTip.ToolTipTitle = "AV Funny Space";
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.DefaultExt = "m3u";
            this.saveFileDialog.Filter = "M3U Playlists|*.m3u";
            this.saveFileDialog.SupportMultiDottedExtensions = true;
            this.saveFileDialog.Title = "Save M3U playlist as";
            // 
            // skinIL
            // 
            this.skinIL.ColorDepth = System.Windows.Forms.ColorDepth.Depth16Bit;
            this.skinIL.ImageSize = new System.Drawing.Size(16, 16);
            this.skinIL.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // saveOPMLDlg
            // 
            this.saveOPMLDlg.FileName = "default.opml";
            this.saveOPMLDlg.Filter = "OPML Files|*.opml";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.DropShadowEnabled = false;
            this.contextMenuStrip1.Name = "RssListContextMenu";
            this.contextMenuStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.contextMenuStrip1.ShowCheckMargin = true;
            this.contextMenuStrip1.ShowImageMargin = false;
            this.contextMenuStrip1.Size = new System.Drawing.Size(61, 4);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.MediaListContextMenu_Opening);
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.DropShadowEnabled = false;
            this.contextMenuStrip2.Name = "RssListContextMenu";
            this.contextMenuStrip2.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.contextMenuStrip2.ShowCheckMargin = true;
            this.contextMenuStrip2.ShowImageMargin = false;
            this.contextMenuStrip2.Size = new System.Drawing.Size(61, 4);
            this.contextMenuStrip2.Opening += new System.ComponentModel.CancelEventHandler(this.RssListContextMenu_Opening);
            // 
            // AVFunnySpaceCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.SystemColors.ControlText;
            this.Controls.Add(this.splitContainer);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "AVFunnySpaceCtrl";
            this.Size = new System.Drawing.Size(0, 0);
            this.NavigationPanel.ResumeLayout(false);
            this.NavigationPanelStrip.ResumeLayout(false);
            this.NavigationPanelStrip.PerformLayout();
            this.RssListContextMenu.ResumeLayout(false);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.Panel2.PerformLayout();
            this.splitContainer.ResumeLayout(false);
            this.WebStatusStrip.ResumeLayout(false);
            this.WebStatusStrip.PerformLayout();
            this.MediaListContextMenu.ResumeLayout(false);
            this.RssToolStrip.ResumeLayout(false);
            this.RssToolStrip.PerformLayout();
            this.MediaToolStrip.ResumeLayout(false);
            this.MediaToolStrip.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
