/*
 * Tests the media tree of the control: building it from checked channels by media type, its
 * context menu, and downloading checked items next to a chosen playlist. Feeds, enclosures and a
 * slow file come from the Host's local server, whose request counts show what was fetched.
 * Downloads run on a background thread, so their end is awaited with Host.PumpUntil.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RSSClasses;
using Xunit;

namespace AVFunnySpace.Tests
{
    public class MediaTests : IDisposable
    {
        readonly Host host = new Host();

        public void Dispose()
        {
            host.Dispose();
        }

        TreeView Tree
        {
            get { return host.Get<TreeView>("MediaCTreeView"); }
        }

        /// <summary>
        /// Texts of the item nodes under every channel node, in tree order; channel nodes
        /// themselves are left out.
        /// </summary>
        string[] Titles()
        {
            return Tree.Nodes.Cast<TreeNode>().SelectMany(c => c.Nodes.Cast<TreeNode>()).Select(n => n.Text).ToArray();
        }

        /// <summary>
        /// Checks every listed channel first, since Proceed with none checked only shows a message.
        /// </summary>
        void Proceed()
        {
            host.Get<ListView>("RssCListView").Items.Cast<ListViewItem>().ToList().ForEach(i => i.Checked = true);
            host.Click("ProceedBtn");
        }

        [Fact]
        public void ProceedKeepsTheItemsOfTheChosenType()
        {
            string a = host.Server.AddFeed("a.xml", "A", "a1|http://x/a1.mp3|audio/mpeg", "a2|http://x/a2.mpg|video/mpeg", "a3");
            string b = host.Server.AddFeed("b.xml", "B", "b1|http://x/b1.wmv|video/wmv", "b2|http://x/b2.wma|audio/wma");

            host.WriteOpml(a, b);
            Proceed();
            Assert.Equal(new[] { "A", "B" }, Tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
            // The default type keeps audio enclosures, a1 and b2; video items and a3, which has no
            // enclosure, are left out.
            Assert.Equal(new[] { "a1", "b2" }, Titles());

            host.Get<ToolStripComboBox>("chooseTypeCB").SelectedItem = "Funny Video";
            host.Click("clearMediaBtn");
            host.Click("ProceedBtn");
            Assert.Equal(new[] { "a2", "b1" }, Titles());
            // One request after two proceeds: the second reuses the channel parsed by the first.
            Assert.Equal(1, host.Server.Requests("a.xml"));
        }

        [Fact]
        public void ProceedWithNothingCheckedShowsMessage()
        {
            host.WriteOpml(host.Server.AddFeed("a.xml", "A", "a1|http://x/a1.mp3|audio/mpeg"));

            Assert.Equal(new[] { LanguageSettings.GetLangString(StringIDs.IDS_AVFS_MSG_YMCI) }, host.Answering(() => host.Click("ProceedBtn")));
            Assert.Empty(Tree.Nodes);
            Assert.Equal(0, host.Server.AllRequests);
        }

        [Fact]
        public void MediaTreeChecksDeletesCollapsesAndClears()
        {
            for (int c = 0; c < 2; ++c)
            {
                TreeNode channel = Tree.Nodes.Add("channel" + c);
                channel.Nodes.Add("item" + c + "a");
                channel.Nodes.Add("item" + c + "b");
                channel.Expand();
            }
            TreeNode[] items = Tree.Nodes.Cast<TreeNode>().SelectMany(c => c.Nodes.Cast<TreeNode>()).ToArray();

            Tree.Nodes[0].Checked = true;
            // Checking a channel node checks both its items and nothing under the other channel.
            Assert.Equal(new[] { true, true, false, false }, items.Select(i => i.Checked));
            host.Click("checkAllMediaCMB");
            Assert.All(items, i => Assert.True(i.Checked));
            host.Click("unCheckAllItemsCMB");
            Assert.All(items, i => Assert.False(i.Checked));

            Tree.SelectedNode = items[1];
            host.Click("mediaListDelItmsCMB");
            Assert.Equal(new[] { "item0a", "item1a", "item1b" }, Titles());
            host.Click("collapseAllNodesToolStripMenuItem");
            Assert.All(Tree.Nodes.Cast<TreeNode>(), c => Assert.False(c.IsExpanded));
            host.Click("clearMediaCMB");
            Assert.Empty(Tree.Nodes);
        }

        [Fact]
        public void DownloadFetchesCheckedItemsAndWritesPlaylist()
        {
            string[] files = { "one.mp3", "two.mp3", "three.mp3" };
            // Files of 20000, 40000 and 60000 bytes, each byte b*(i+3) truncated, so every file
            // has its own content and a mix-up would show.
            byte[][] bodies = files.Select((f, i) => Enumerable.Range(0, 20000 * (i + 1)).Select(b => (byte)(b * (i + 3))).ToArray()).ToArray();
            host.WriteOpml(host.Server.AddFeed("feed.xml", "Feed", files.Select((f, i) => "Track " + i + "|" + host.Server.Add(f, bodies[i]) + "|audio/mpeg").ToArray()));
            Proceed();
            TreeNode[] items = Tree.Nodes[0].Nodes.Cast<TreeNode>().ToArray();
            items[0].Checked = items[2].Checked = true;
            string playlist = Path.Combine(host.TempDir, "list.m3u");
            // Each checked item adds an #EXTINF line with its title and a line with its file name;
            // the two trailing empty strings make the text end in two line breaks.
            string expected = string.Join(Environment.NewLine, "#EXTM3U", "#EXTINF:Track 0", "one.mp3", "#EXTINF:Track 2", "three.mp3", "", "");

            Assert.Empty(host.Answering(() => host.Click("downloadMediaBtn"), "saveFileDialog", playlist));
            Host.PumpUntil(() => File.Exists(playlist) && File.ReadAllText(playlist) == expected && host.Get<ToolStripItem>("downloadMediaBtn").Enabled);

            Assert.Equal(expected, File.ReadAllText(playlist));
            // Media files land in the playlist's folder under their enclosure file names.
            Assert.Equal(bodies[0], File.ReadAllBytes(Path.Combine(host.TempDir, "one.mp3")));
            Assert.Equal(bodies[2], File.ReadAllBytes(Path.Combine(host.TempDir, "three.mp3")));
            Assert.False(File.Exists(Path.Combine(host.TempDir, "two.mp3")));
            Assert.False(host.Get<ToolStripItem>("stopMediaDwnldBtn").Enabled);
        }

        [Fact]
        public void DownloadWithEmptyOrUncheckedListShowsMessage()
        {
            host.WriteOpml(host.Server.AddFeed("feed.xml", "Feed", "Track|" + host.Server.Add("one.mp3", "data") + "|audio/mpeg"));
            Assert.Equal(new[] { LanguageSettings.GetLangString(StringIDs.IDS_AVFS_MSG_YSAOE) }, host.Answering(() => host.Click("downloadMediaBtn")));
            Proceed();
            Assert.Equal(new[] { LanguageSettings.GetLangString(StringIDs.IDS_AVFS_MSG_YMCI) }, host.Answering(() => host.Click("downloadMediaBtn")));
            Assert.Equal(0, host.Server.Requests("one.mp3"));
            // Neither case opens the save dialog or writes a file.
            Assert.Empty(Directory.GetFiles(host.TempDir));
        }

        [Fact]
        public void StopEndsTheRunningDownloadAndWritesPlaylistOfWhatStarted()
        {
            // slow.mp3 sends 1024 bytes and the rest only after Release, so its download is still
            // running when stop is clicked.
            host.Server.SlowPath = "slow.mp3";
            string slow = host.Server.Add("slow.mp3", new byte[100000]);
            host.WriteOpml(host.Server.AddFeed("feed.xml", "Feed", "Slow|" + slow + "|audio/mpeg", "Next|" + host.Server.Add("next.mp3", "data") + "|audio/mpeg"));
            Proceed();
            Tree.Nodes[0].Checked = true;
            int completed = 0;
            // Counts completions of the control's own FileDownloader, read from its private fd
            // field.
            host.Get<FileDownloader>("fd").DownloadComplete += delegate { ++completed; };
            string playlist = Path.Combine(host.TempDir, "list.m3u");

            host.Answering(() => host.Click("downloadMediaBtn"), "saveFileDialog", playlist);
            // Progress passes zero after the first 1024 of 100000 bytes, 1 percent, while the rest
            // is held.
            Host.PumpUntil(() => host.Get<ToolStripProgressBar>("downloadProgressBar").Value > 0);
            Assert.Equal("1 / 2", host.Get<ToolStripItem>("downloadCountLbl").Text);
            host.Click("stopMediaDwnldBtn");
            host.Server.Release();
            // Gives up to 2 seconds for a completion or a request for the next file to appear;
            // both must stay absent.
            Host.PumpUntil(() => completed > 0 || host.Server.Requests("next.mp3") > 0, 2);

            Assert.Equal(0, completed);
            Assert.Equal(0, host.Server.Requests("next.mp3"));
            // Only the item whose download had started is listed; the final empty string is the
            // trailing blank line.
            Assert.Equal(new[] { "#EXTM3U", "#EXTINF:Slow", "slow.mp3", "" }, File.ReadAllLines(playlist));
            Assert.True(host.Get<ToolStripItem>("downloadMediaBtn").Enabled);
        }
    }
}
