/*
 * Translates editor key presses into edits on a ScreenViewModel: deleting, nudging, layering,
 * alignment, grouping, locking, clipboard, undo/redo and zoom. The single entry point, Process,
 * reads the current modifier state from Keyboard rather than from the event, matches it exactly
 * against one combination, runs that branch and stops. Keys with no matching combination do
 * nothing, and nothing is kept between calls.
 */
using System.Windows;
using System.Windows.Input;
using TeldeRex.ObjectModel;
using TeldeRex.ObjectModel.ProjectEnums;
using System.Diagnostics;

namespace TeldeRex.ViewModel.EditorViewModel
{
    public static class ShortCutManager
    {
        /// <summary>
        /// Nudge step in the units MoveControl takes, used by plain arrow keys; Shift arrows use
        /// the step of 20 below.
        /// </summary>
        public const int CONTROL_MOVE = 2;
        public const int CONTROL_MOVE_SHIFT = 20;

        /// <summary>
        /// Each modifier test uses equality, not flag checks, so Ctrl+Shift+Alt or Alt alone
        /// matches no branch and the key is ignored. currentMousePosition is only used by
        /// Ctrl+Shift+V.
        /// </summary>
        public static void Process(KeyEventArgs e, ScreenViewModel model, Point currentMousePosition)
        {
            // Without a screen model there is nothing to act on, so every key is ignored.
            if(model == null)return;

            if (Keyboard.Modifiers == ModifierKeys.None)
            {
                // Delete acts only once EditFinished is true, and then passes null to
                // ShowProperty. Delete has no case in the switch below, so it never also triggers
                // a move.
                if (e.Key == Key.Delete && model.EditFinished)
                {
                    model.Delete();
                    model.ShowProperty(null);
                }
                // Arrow keys nudge by CONTROL_MOVE, with Up and Left passing negative offsets; for
                // example, Left calls MoveControl(-2, 0).
                switch (e.Key)
                {
                    case Key.Left:
                        model.MoveControl(-CONTROL_MOVE, 0);
                        break;
                    case Key.Right:
                        model.MoveControl(CONTROL_MOVE, 0);
                        break;
                    case Key.Up:
                        model.MoveControl(0, -CONTROL_MOVE);
                        break;
                    case Key.Down:
                        model.MoveControl(0, CONTROL_MOVE);
                        break;
                }
                return;
            }

            // The separate ifs behave like a switch because e.Key holds one key, so at most one
            // action runs.
            if (Keyboard.Modifiers == (ModifierKeys.Control | ModifierKeys.Shift))
            {

                if (e.Key == Key.G)
                {
                    model.Ungroup();
                }


                // The top-row digits 2 and 1 work as alternatives to Up and Down for moving the
                // layer forward and backward.
                if (e.Key == Key.Up || e.Key == Key.D2)
                {
                    model.Layer(EditorSelectionBehaviour.LayerType.Forward);
                }
                if (e.Key == Key.Down || e.Key == Key.D1)
                {
                    model.Layer(EditorSelectionBehaviour.LayerType.Backward);
                }
                
                if (e.Key == Key.V)
                {
                    // Unlike plain Ctrl+V, this paste passes the mouse position and true.
                    model.Paste(currentMousePosition, true);
                }
              
                return;
            }
            if (Keyboard.Modifiers == (ModifierKeys.Control | ModifierKeys.Alt))
            {

                // Top-row digits 1 to 7 select Left, Right, Top, Bottom, MiddleVertical, Vertical
                // and Horizontal alignment, in that order; other digits do nothing.
                switch (e.Key)
                {
                    //对齐
                    case Key.D1:
                        model.Alignment(Alignment.Left);
                        break;
                    case Key.D2:
                        model.Alignment(Alignment.Right);
                        break;
                    case Key.D3:
                        model.Alignment(Alignment.Top);
                        break;
                    case Key.D4:
                        model.Alignment(Alignment.Bottom);
                        break;
                    case Key.D5:
                        model.Alignment(Alignment.MiddleVertical);
                        break;
                    case Key.D6:
                        model.Alignment(Alignment.Vertical);
                        break;
                    case Key.D7:
                        model.Alignment(Alignment.Horizontal);
                        break;
                }
                return;
            }
            // At most one of these ifs matches, since each tests a different key.
            if (Keyboard.Modifiers == ModifierKeys.Control)
            {
                {
                    
                    if (e.Key == Key.Z)
                    {
                        model.Undo();
                    }
                    if (e.Key == Key.Y)
                    {
                        model.Redo();
                    }
                    if (e.Key == Key.C)
                    {
                        model.Copy();

                    }
                    if (e.Key == Key.D)
                    {
                        model.Clone();
                    }
                    if (e.Key == Key.V)
                    {
                        model.Paste();
                    }
                    if (e.Key == Key.X)
                    {
                        model.Cut();
                    }
                    //对象组合
                    if (e.Key == Key.G)
                    {
                        model.Group();
                    }
                    //锁定片段
                    if (e.Key == Key.D2)
                    {
                        model.Lock();
                    }
                    if (e.Key == Key.D4)
                    {
                        model.UnLockAll();
                    }
                    // With Ctrl alone, Up maps to Backward and Down to Forward, the reverse of the
                    // Ctrl+Shift pairing above.
                    if (e.Key == Key.Up)
                    {
                        model.Layer(EditorSelectionBehaviour.LayerType.Backward);
                    }
                    if (e.Key == Key.Down)
                    {
                        model.Layer(EditorSelectionBehaviour.LayerType.Forward);
                    }
                    if (e.Key == Key.A)
                    {
                        model.SelectAll();
                    }

                    // Key.Subtract and Key.Add are the numeric keypad minus and plus, so the
                    // top-row minus and plus keys do not zoom; each command runs with a null
                    // parameter.
                    if (e.Key == Key.Subtract)
                    {
                        model.ZoomOutCommand.Execute(null);
                    }
                    if (e.Key == Key.Add)
                    {
                        model.ZoomInCommand.Execute(null);
                    }



                }
                return;
            }
            // Shift arrows nudge by CONTROL_MOVE_SHIFT, so Shift+Right calls MoveControl(20, 0).
            // This branch needs no return because it is the last one.
            if (Keyboard.Modifiers == ModifierKeys.Shift)
            {
                switch (e.Key)
                {
                    case Key.Left:
                        model.MoveControl(-CONTROL_MOVE_SHIFT, 0);
                        break;
                    case Key.Right:
                        model.MoveControl(CONTROL_MOVE_SHIFT, 0);
                        break;
                    case Key.Up:
                        model.MoveControl(0, -CONTROL_MOVE_SHIFT);
                        break;
                    case Key.Down:
                        model.MoveControl(0, CONTROL_MOVE_SHIFT);
                        break;
                }
            }
        }
    }
}
