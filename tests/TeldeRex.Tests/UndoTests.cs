/*
 * Verifies that adding a button through the screen view model is undone and redone on both the
 * screen's control list and the view model's wrapper list, and that the undo manager's flags
 * follow each step.
 */
using System.Linq;
using TeldeRex.Extensions;
using TeldeRex.ObjectModel;
using TeldeRex.ViewModel.EditorViewModel;
using Xunit;

namespace TeldeRex.Tests
{
    public class UndoTests
    {
        [Fact]
        public void AddedControlIsUndoneAndRedoneOnItsScreen()
        {
            var screen = new Screen { Name = "Login" };
            var model = new ScreenViewModel(screen);
            var button = BaseElementExtensions.CreateUIControl(Constants.UI_ButtonControl);

            Assert.NotNull(model.Add(button));
            Assert.Same(button, screen.Controls.Single());
            Assert.Same(button, model.Controls.Single().UIControl);
            Assert.True(model.UndoManager.CanUndo);

            model.Undo();
            Assert.Empty(screen.Controls);
            Assert.Empty(model.Controls);
            Assert.True(model.UndoManager.CanRedo);

            model.Redo();
            Assert.Same(button, screen.Controls.Single());
            Assert.Same(button, model.Controls.Single().UIControl);
            // Redo uses up the single recorded step, so nothing is left to redo.
            Assert.False(model.UndoManager.CanRedo);
        }
    }
}
