/*
 * Imports Balsamiq mockups through BalsamiqImportStrategy and checks the Screen it returns. One
 * test reads a mockup file from the Files folder and checks each control's type, geometry, font,
 * lock, icon and state, plus the warning left for a control type the importer doesn't know.
 * Another feeds an inline mockup from a MemoryStream to check scroll-bar values. A third feeds
 * truncated XML to check how the import fails. Import fills strategy.Result as it runs, so Result
 * is read only after Import returns.
 */
using System.IO;
using System.Linq;
using System.Text;
using Balsamiq.Importer;
using TeldeRex.ObjectModel;
using Xunit;

namespace BalsamiqImporter.Tests
{
    public class BalsamiqImportStrategyTests
    {
        [Fact]
        public void MockupLandsAsScreenWithItsControls()
        {
            var strategy = new BalsamiqImportStrategy();
            Screen screen;
            // The relative path is resolved against the current directory, so the Files folder
            // with Login.bmml must sit beside the running tests.
            using (var stream = File.OpenRead(Path.Combine("Files", "Login.bmml")))
            {
                // The Screen is used after the stream is disposed, so the test relies on Import
                // having read the whole stream before it returns.
                screen = strategy.Import(stream);
            }

            Assert.Equal("Balsamiq Sans", screen.FontFamily);
            // Ordered by zOrder; the unknown control is left out.
            Assert.Collection(screen.Controls,
                c =>
                {
                    var label = Assert.IsType<Label>(c);
                    Assert.Equal("Sign in & go", label.Name);
                    Assert.Equal(20, label.Position.X);
                    Assert.Equal(10, label.Position.Y);
                    Assert.Equal(200, label.Width);
                    Assert.Equal(30, label.Height);
                    Assert.Equal(18, label.FontSize);
                    // HasFlag is used because FontStyle is a flags value and bold may be combined
                    // with other styles.
                    Assert.True(label.FontStyle.HasFlag(FontStyles.Bold));
                },
                c =>
                {
                    var button = Assert.IsType<Button>(c);
                    Assert.Equal("Log in", button.Name);
                    Assert.Equal(160, button.Position.Y);
                    // h="-1" falls back to the measured height.
                    Assert.Equal(90, button.Width);
                    Assert.Equal(27, button.Height);
                    Assert.True(button.IsLocked);
                    Assert.Equal("Home", button.Icons);
                    Assert.Equal(IconSizes.Width16, button.IconSize);
                },
                c =>
                {
                    var checkBox = Assert.IsType<CheckBox>(c);
                    Assert.Equal("Remember me", checkBox.Name);
                    Assert.Equal(112, checkBox.Width);
                    Assert.Equal(ControlStates.Clicked, checkBox.State);
                });

            // Result is filled in during Import: a skipped control adds a warning, but the import
            // still counts as successful.
            Assert.True(strategy.Result.Successful);
            var warning = Assert.Single(strategy.Result.Warnings);
            // The warning carries the full controlTypeID, namespace prefix included, so the
            // unknown type can be traced in the file.
            Assert.Contains("com.balsamiq.mockups::NoSuchControl", warning.Warning);
        }

        [Fact]
        public void ScrollBarsKeepTheirStoredValue()
        {
            // Each scroll bar has one side set to -1 and a stored value out of 100; the inline XML
            // keeps the test independent of files on disk.
            const string bmml = "<mockup version=\"1.0\" fontFace=\"Balsamiq Sans\" measuredW=\"200\" measuredH=\"200\" mockupW=\"200\" mockupH=\"200\"><controls>"
                + "<control controlID=\"1\" controlTypeID=\"com.balsamiq.mockups::HorizontalScrollBar\" x=\"0\" y=\"0\" w=\"150\" h=\"-1\" measuredW=\"150\" measuredH=\"17\" zOrder=\"0\" locked=\"false\" isInGroup=\"-1\"><controlProperties><value>75</value></controlProperties></control>"
                + "<control controlID=\"2\" controlTypeID=\"com.balsamiq.mockups::VerticalScrollBar\" x=\"0\" y=\"30\" w=\"-1\" h=\"150\" measuredW=\"17\" measuredH=\"150\" zOrder=\"1\" locked=\"false\" isInGroup=\"-1\"><controlProperties><value>20</value></controlProperties></control>"
                + "</controls></mockup>";
            Screen screen;
            using (var stream = new MemoryStream(Encoding.UTF8.GetBytes(bmml)))
            {
                screen = new BalsamiqImportStrategy().Import(stream);
            }

            // Each stored value is expected divided by 100: 75 gives 0.75 and 20 gives 0.2, in
            // zOrder order.
            Assert.Collection(screen.Controls,
                c => Assert.Equal(0.75, Assert.IsType<HorizontalScrollBar>(c).Value),
                c => Assert.Equal(0.2, Assert.IsType<VerticalScrollBar>(c).Value));
        }

        [Fact]
        public void MalformedFileFailsTheImport()
        {
            var strategy = new BalsamiqImportStrategy();
            // The XML stops inside an unclosed control element, so parsing cannot finish.
            using (var stream = new MemoryStream(Encoding.UTF8.GetBytes("<mockup fontFace=\"x\"><controls><control")))
            {
                var ex = Assert.Throws<ImportFailedException>(() => strategy.Import(stream));
                // Reason is a fixed message rather than the XML parser's text, so callers see the
                // same reason for any parse error.
                Assert.Equal("Cannot load xml file", ex.Reason);
            }
        }
    }
}
