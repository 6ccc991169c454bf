/*
 * Round-trips a project through ToBytes and Serializer.DeSerialize and checks that names, types,
 * ids, positions, sizes and control-specific properties all survive. The check covers a control
 * nested in a group. Also checks that changing a control raises property notifications with old
 * and new values, and that unreadable input or null gives null instead of an exception.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows;
using TeldeRex.ObjectModel;
using TeldeRex.ObjectModel.Base;
using Xunit;

namespace ObjectModel.Tests
{
    public class ProjectSerializerTests
    {
        /// <summary>
        /// Builds two screens: Login holds a button, a label and a checkbox, and Home holds a group
        /// containing a label. Flattened in screen order these controls are indices 0 to 3 in the
        /// test.
        /// </summary>
        private static Project MakeProject()
        {
            var button = new Button { Name = "Save", Position = new Position { X = 10, Y = 20 }, ElementSize = new Size(80, 24), Icons = "Save", IconSize = IconSizes.Small, State = ControlStates.Pressed };
            // Color is a packed int; this negative value must come back unchanged.
            var label = new Label { Name = "Title", Position = new Position { X = 5, Y = 5 }, ElementSize = new Size(200, 30), FontSize = 18, Color = -16777216 };
            var checkBox = new CheckBox { Name = "Remember me", Position = new Position { X = 10, Y = 60 }, State = ControlStates.Checked };
            var inner = new Label { Name = "Inside", Position = new Position { X = 110, Y = 45 } };
            // The inner label keeps its own position of (110,45), separate from the group's
            // (100,40), and the copy must still read 110.
            var group = new Group { Name = "Box", Position = new Position { X = 100, Y = 40 }, Items = new ObservableCollection<BaseElement> { inner } };

            var first = new Screen { Name = "Login" };
            first.Controls.Add(button);
            first.Controls.Add(label);
            first.Controls.Add(checkBox);
            var second = new Screen { Name = "Home" };
            second.Controls.Add(group);

            var project = new Project { Name = "Shop", ProjectType = ProjectType.Web, OwnerId = "owner-1" };
            project.Screens.Add(first);
            project.Screens.Add(second);
            return project;
        }

        [Fact]
        public void ProjectWithScreensAndControlsReadsBackAsSaved()
        {
            var project = MakeProject();

            var copy = Serializer.DeSerialize<Project>(project.ToBytes());

            Assert.Equal("Shop", copy.Name);
            Assert.Equal(ProjectType.Web, copy.ProjectType);
            Assert.Equal("owner-1", copy.OwnerId);
            Assert.Equal(new[] { "Login", "Home" }, copy.Screens.Select(s => s.Name));

            var screens = copy.Screens.Cast<Screen>().ToList();
            // Concrete control types must come back, so the serialized form has to record each
            // control's type.
            Assert.Equal(new[] { typeof(Button), typeof(Label), typeof(CheckBox) }, screens[0].Controls.Select(c => c.GetType()));
            var originals = project.Screens.Cast<Screen>().SelectMany(s => s.Controls).ToList();
            var copies = screens.SelectMany(s => s.Controls).ToList();
            // Comparing by index relies on screens and controls keeping their order through the
            // round trip.
            for (int i = 0; i < originals.Count; i++)
            {
                Assert.Equal(originals[i].ID, copies[i].ID);
                Assert.Equal(originals[i].Name, copies[i].Name);
                Assert.Equal(originals[i].Position.X, copies[i].Position.X);
                Assert.Equal(originals[i].Position.Y, copies[i].Position.Y);
                // The checkbox has no ElementSize set, so its default width and height must also
                // round-trip.
                Assert.Equal(originals[i].Width, copies[i].Width);
                Assert.Equal(originals[i].Height, copies[i].Height);
            }

            var button = (Button)copies[0];
            Assert.Equal("Save", button.Icons);
            Assert.Equal(IconSizes.Small, button.IconSize);
            Assert.Equal(ControlStates.Pressed, button.State);
            Assert.Equal(18, ((Label)copies[1]).FontSize);
            Assert.Equal(-16777216, ((Label)copies[1]).Color);
            Assert.Equal(ControlStates.Checked, ((CheckBox)copies[2]).State);

            // Index 3 is the group, the only control on Home.
            var group = (Group)copies[3];
            var inner = Assert.IsType<Label>(Assert.Single(group.Items));
            Assert.Equal("Inside", inner.Name);
            Assert.Equal(110, inner.Position.X);
        }

        [Fact]
        public void ControlChangeRaisesNotificationWithOldAndNewValue()
        {
            var button = new Button { Name = "Save" };
            var raised = new List<PropertyChangedEventArgs>();
            button.PropertyChanged += (sender, e) => raised.Add(e);

            button.Name = "Cancel";
            // Assigning (-3.6, 12.4) is expected to store X as 0 and Y as 12.
            button.Position = new Position { X = -3.6, Y = 12.4 };

            // The first notification must be the ModelPropertyChangedEventArgs subtype, which
            // carries the old and new values.
            var nameChange = Assert.IsType<ModelPropertyChangedEventArgs>(raised[0]);
            Assert.Equal("Name", nameChange.PropertyName);
            Assert.Equal("Save", nameChange.OldValue);
            Assert.Equal("Cancel", nameChange.NewValue);
            // One Position assignment raises two notifications, Position and then
            // PositionForPropertyGrid, after the one for Name.
            Assert.Equal(new[] { "Name", "Position", "PositionForPropertyGrid" }, raised.Select(e => e.PropertyName));
            Assert.Equal(0, button.Position.X);
            Assert.Equal(12, button.Position.Y);
        }

        [Fact]
        public void UnreadableDataGivesNoProject()
        {
            // Truncated JSON, a null stream and serializing null must each give null rather than
            // throw.
            Assert.Null(Serializer.DeSerialize<Project>(Encoding.UTF8.GetBytes("{\"scr\":[{")));
            Assert.Null(Serializer.DeSerialize<Project>((System.IO.Stream)null));
            Assert.Null(Serializer.ToBytes(null));
        }
    }
}
