/*
 * Moves one control to another position in a screen's stacking order, changing the view list
 * Screen.Controls and the model list Screen.Screen.Controls together so both keep the same order.
 * Undo and Redo move the entry between the two stored indices, while Execute applies a layer
 * change sent as a message to the screen whose ID matches ScreenId.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TeldeRex.ObjectModel.Base;
using TeldeRex.ViewModel.EditorViewModel;
using TeldeRex.ObjectModel;
using TeldeRex.Controls;
using TeldeRex.View.Controls;

namespace TeldeRex.Command
{
    public class LayeringCommand : CommandBase
    {
        public ScreenViewModel Screen { get; private set; }
        public int Index { get; private set; }
        public int Index2 { get; private set; }

        public LayeringCommand()
        {
            IsExecuting = true;
        }
        /// <summary>
        /// Index holds backPos and Index2 holds currPos: with backPos 0 and currPos 3, Redo moves
        /// the entry at 0 to 3 and Undo moves the entry at 3 back to 0.
        /// </summary>
        public LayeringCommand(ScreenViewModel screen,int currPos,int backPos)
        {
            this.Screen = screen;
            this.Index = backPos;
            this.Index2 = currPos;
        }
        public override void Undo()
        {
            if (this.IsExecuting) { return; }
            UIBaseView uictrl = this.Screen.Controls[this.Index2];
            BaseElement baseElement = this.Screen.Screen.Controls[this.Index2];

            this.Screen.Controls.Remove(uictrl);
            this.Screen.Controls.Insert(this.Index, uictrl);

            this.Screen.Screen.Controls.Remove(baseElement);
            this.Screen.Screen.Controls.Insert(this.Index, baseElement);
        }

        public override void Redo()
        {
            if (this.IsExecuting) { return; }

            UIBaseView uictrl = this.Screen.Controls[this.Index];
            BaseElement baseElement = this.Screen.Screen.Controls[this.Index];

            this.Screen.Controls.Remove(uictrl);
            this.Screen.Controls.Insert(this.Index2, uictrl);

            this.Screen.Screen.Controls.Remove(baseElement);
            this.Screen.Screen.Controls.Insert(this.Index2, baseElement);
        }

        public override void Execute(global::Common.Services.CommandMessage message)
        {
            ScreenViewModel scr = ProjectViewModel.Instance.Model.Items.FirstOrDefault(s => s.ID == message.ScreenId);

            if (scr == null) { return; }

            // Type must hold at least two space-separated tokens, or layerInfo[1] is out of range;
            // "a b" passes "a" and "b" to UpdateLayer.
            string[] layerInfo = message.Type.Split(' ');

            scr.UpdateLayer(message.ControlId, layerInfo[0], layerInfo[1]);
        }
    }
}
