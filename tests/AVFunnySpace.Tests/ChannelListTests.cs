/*
 * Tests the channel list of the control: loading default.opml at start, adding channels by drag
 * and drop, the list's context menu and OPML export. Each test gets its own Host, which deletes
 * default.opml and builds the control only on first use, so a test writes its OPML before touching
 * the list. Feeds come from the Host's local server, whose request counts show what the control
 * fetched.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using RSSClasses;
using Xunit;

namespace AVFunnySpace.Tests
{
    public class ChannelListTests : IDisposable
    {
        readonly Host host = new Host();

        public void Dispose()
        {
            host.Dispose();
        }

        /// <summary>
        /// Raises the list's DragDrop event by calling the protected Control.OnDragDrop through
        /// reflection, with the url as string data and Link as allowed and chosen effect, so the
        /// control's drop handling runs as on a real drop.
        /// </summary>
        void Drop(string url)
        {
            ListView list = host.Get<ListView>("RssCListView");
            DragEventArgs drop = new DragEventArgs(new DataObject(url), 0, 0, 0, DragDropEffects.Link, DragDropEffects.Link);
            typeof(Control).GetMethod("OnDragDrop", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(list, new object[] { drop });
        }

        [Fact]
        public void StartListsTheChannelsOfDefaultOpmlWithoutFetchingThem()
        {
            string one = host.Server.AddFeed("one.xml", "One");
            string two = host.Server.AddFeed("two.xml", "Two");
            host.WriteOpml(one, two);

            Assert.Equal(new[] { one, two }, host.Channels);
            // Zero requests shows the channels are listed from the OPML without being fetched or
            // parsed.
            Assert.Equal(0, host.Server.AllRequests);
            Assert.Equal(new[] { one, two }, OPMLParser.ReadOpml(Host.OpmlPath).Cast<string>());
        }

        [Fact]
        public void DroppedFeedIsListedFirstAndSavedOnce()
        {
            string old = host.Server.AddFeed("old.xml", "Old");
            string feed = host.Server.AddFeed("feed.xml", "Funny Feed");
            host.WriteOpml(old);

            Drop(feed);
            Assert.Equal(new[] { feed, old }, host.Channels);
            // The tooltip is title, description and link of the parsed feed, one per line.
            Assert.Equal("Funny Feed\nabout Funny Feed\n" + host.Server.Root, host.Get<ListView>("RssCListView").Items[0].ToolTipText);
            Assert.Equal(new[] { feed, old }, OPMLParser.ReadOpml(Host.OpmlPath).Cast<string>());

            // A second drop of the same url is ignored silently: no message and no duplicate
            // entry.
            Assert.Empty(host.Answering(() => Drop(feed)));
            Assert.Equal(new[] { feed, old }, host.Channels);
        }

        [Fact]
        public void DroppedLinkThatIsNotRssIsRefused()
        {
            string page = host.Server.Add("page.html", "<html><body>no feed</body></html>");
            string text = host.Server.Add("text.txt", "no xml at all");

            // Each link yields the invalid-channel message once: the page is XML without an RSS
            // channel, the text is not XML at all.
            Assert.Equal(new[] { LanguageSettings.GetLangString(StringIDs.IDS_AVFS_INVALID) }, host.Answering(() => Drop(page)));
            Assert.Equal(new[] { LanguageSettings.GetLangString(StringIDs.IDS_AVFS_INVALID) }, host.Answering(() => Drop(text)));
            Assert.Empty(host.Channels);
        }

        [Fact]
        public void ContextMenuChecksSelectsAndDeletes()
        {
            host.WriteOpml("http://127.0.0.1:9/a", "http://127.0.0.1:9/b", "http://127.0.0.1:9/c");
            ListViewItem[] items = host.Get<ListView>("RssCListView").Items.Cast<ListViewItem>().ToArray();

            host.Click("selectAllItemsToolStripMenuItem");
            Assert.All(items, i => Assert.True(i.Checked));
            items[1].Checked = false;
            host.Click("selectAllToolStripMenuItem");
            Assert.All(items, i => Assert.True(i.Selected));
            host.Click("deselectAllItemsToolStripMenuItem");
            Assert.All(items, i => Assert.False(i.Selected));
            items[0].Selected = true;
            host.Click("invertSelectionToolStripMenuItem");
            // Inverting a selection of only a gives b and c; check selected then checks b again.
            Assert.Equal(new[] { false, true, true }, items.Select(i => i.Selected));
            host.Click("checkSelectedToolStripMenuItem");
            Assert.True(items[1].Checked);

            // Removes the selected b and c, not the checked items, which by now are all three, and
            // rewrites default.opml.
            host.Click("deleteItemToolStripMenuItem");
            Assert.Equal(new[] { "http://127.0.0.1:9/a" }, host.Channels);
            Assert.Equal(host.Channels, OPMLParser.ReadOpml(Host.OpmlPath).Cast<string>());

            host.Click("clearListToolStripMenuItem");
            Assert.Empty(host.Channels);
            Assert.Empty(OPMLParser.ReadOpml(Host.OpmlPath));
        }

        [Fact]
        public void ExportWritesTheListThatStartReadsBack()
        {
            string one = host.Server.AddFeed("one.xml", "One");
            host.WriteOpml("http://127.0.0.1:9/a", "http://127.0.0.1:9/b");
            Drop(one);
            string export = System.IO.Path.Combine(host.TempDir, "export.opml");

            // Naming the dialog makes Answering fill the save dialog with the export path; no
            // message box may appear.
            Assert.Empty(host.Answering(() => host.Click("saveOPMLBtn"), "saveOPMLDlg", export));
            Assert.Equal(host.Channels, OPMLParser.ReadOpml(export).Cast<string>());
            // The dropped, parsed channel is written with its title as text rather than its url.
            Assert.Contains("text=\"One\"", System.IO.File.ReadAllText(export));

            host.Click("clearRSSListBtn");
            Assert.Empty(host.Channels);
        }
    }
}
