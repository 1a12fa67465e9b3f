/*
 * Tests for the AVFunnySpaceCtrl control, driven through a Host fixture that finds child
 * components by name. One test loads the shipped skin XML and checks images, colours and the split
 * button's toggle. Another raises mouse events on the navigation strip and checks the panel size.
 * The last saves settings, reloads them and checks the splitter distance.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace AVFunnySpace.Tests
{
    public class SkinAndHostTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new class instance for each test, so each test gets its own host,
        /// released by Dispose.
        /// </summary>
        readonly Host host = new Host();

        public void Dispose()
        {
            host.Dispose();
        }

        [Fact]
        public void ShippedSkinSetsImagesAndColoursAndSplitButtonTogglesPanel()
        {
            ((IMethods)host.Control).XmlSkinPath = Path.Combine(Path.GetDirectoryName(typeof(Host).Assembly.Location), "Skin", "skin.xml");

            // The skin path is resolved beside the test assembly, so a Skin folder with skin.xml
            // must sit in the output directory.
            foreach (string button in new[] { "BackBtn", "FrwrdBtn", "ProceedBtn", "clearRSSListBtn", "downloadMediaBtn", "clearMediaBtn" })
                Assert.NotNull(host.Get<ToolStripItem>(button).Image);
            Assert.NotNull(host.Get<ToolStrip>("RssToolStrip").BackgroundImage);
            Assert.Equal(Color.FromArgb(250, 251, 253), host.Get<ListView>("RssCListView").BackColor);
            Assert.Equal(Color.FromArgb(236, 240, 248), host.Get<ToolStrip>("MediaToolStrip").BackColor);
            Assert.Equal(Color.FromArgb(255, 255, 255), host.Get<ToolStripComboBox>("chooseTypeCB").BackColor);

            SplitContainer split = host.Get<SplitContainer>("splitContainer");
            Button splitButton = host.Get<Button>("splitButton");
            ImageList skinImages = host.Get<ImageList>("skinIL");
            // One pixel at (2, 8) identifies which skinIL image the button shows: image 1 while
            // panel 2 is open, image 0 once a click collapses it.
            Assert.Equal(((Bitmap)skinImages.Images[1]).GetPixel(2, 8), ((Bitmap)splitButton.Image).GetPixel(2, 8));
            splitButton.PerformClick();
            Assert.True(split.Panel2Collapsed);
            Assert.Equal(((Bitmap)skinImages.Images[0]).GetPixel(2, 8), ((Bitmap)splitButton.Image).GetPixel(2, 8));
            splitButton.PerformClick();
            Assert.False(split.Panel2Collapsed);
        }

        [Fact]
        public void NavigationStripWidensOnHover()
        {
            ToolStrip strip = host.Get<ToolStrip>("NavigationPanelStrip");
            Panel panel = host.Get<Panel>("NavigationPanel");
            // OnMouseEnter is not public, so reflection raises it without a real mouse.
            MethodInfo raise = typeof(Control).GetMethod("OnMouseEnter", BindingFlags.Instance | BindingFlags.NonPublic);

            raise.Invoke(strip, new object[] { EventArgs.Empty });
            Assert.Equal(new Size(145, 29), panel.Size);
            typeof(ToolStrip).GetMethod("OnMouseLeave", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(strip, new object[] { EventArgs.Empty });
            // Leaving narrows the panel from 145 to 7 pixels wide.
            Assert.Equal(7, panel.Width);
        }

        [Fact]
        public void SaveSettingsKeepsTheSplitterDistance()
        {
            SplitContainer split = host.Get<SplitContainer>("splitContainer");
            split.SplitterDistance = 640;

            ((IMethods)host.Control).SaveSettings();

            Type settings = typeof(AVFunnySpaceCtrl).Assembly.GetType("AVFunnySpace.Properties.Settings");
            System.Configuration.ApplicationSettingsBase saved = (System.Configuration.ApplicationSettingsBase)settings.GetProperty("Default").GetValue(null, null);
            // Reload rereads stored values, so the assertion checks what SaveSettings wrote rather
            // than the in-memory value.
            saved.Reload();
            Assert.Equal(640, saved["mainSplitterDist"]);
        }
    }
}
