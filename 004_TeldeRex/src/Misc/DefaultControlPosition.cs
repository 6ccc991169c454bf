/*
 * Finds a default position for a new element so it does not land on elements already placed.
 * ApdatePosition starts a candidate at (30, 30) and checks it against every element in
 * PuttedElements, dividing the candidate by Zoom first. When an element lies within 30
 * horizontally and 28 vertically, the candidate steps right by moveX, or wraps to the next row
 * once it would pass maxX, and the scan restarts. The result is read from Position, so Zoom, maxX,
 * moveX and moveY need to be set before the call.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using TeldeRex.Controls;
using TeldeRex.ObjectModel;
using TeldeRex.ObjectModel.Base;
using TeldeRex.View.Controls;

namespace TeldeRex.Misc
{
    public class DefaultControlPosition
    {
        private Position _position;
        public Position Position
        {
            get { return _position; }
        }

        private List<BaseElement> _puttedElements;
        public List<BaseElement> PuttedElements
        {
            get { return _puttedElements; }
            set
            {
                // Replacing the list means ApdatePosition and RemoveContained then work on the
                // caller's list.
                if (_puttedElements != value)
                {
                    _puttedElements = value;
                }
            }
        }

        #region Calculate new position algorithm

        public void ApdatePosition()
        {
            Position newPosition = new Position() { X = 30, Y = 30 };

            //--check if there is any element below or near by--
            bool exitFlag = true;

            // The loop ends only when a full pass finds no overlap, so it depends on moveX and
            // moveY moving the candidate past occupied spots.
            while (exitFlag)
            {
                exitFlag = false;

                foreach (ObjectModel.Base.BaseElement elementInfo in _puttedElements)
                {
                    // Example with Zoom 1: an element at (40, 35) is within 10 and 5 of the
                    // candidate (30, 30), so the candidate moves. With moveX 100 it becomes (130,
                    // 30), which is 90 away horizontally and no longer collides.
                    if (CheckAxis(elementInfo.Position.X, newPosition.X / Zoom, 30) && CheckAxis(elementInfo.Position.Y, newPosition.Y / Zoom, 28))
                    {
                        newPosition = MovePosition(newPosition);
                        exitFlag = true;

                        // Breaking restarts the scan from the first element, because the moved
                        // candidate has to be rechecked against every element.
                        break;
                    }
                }
            }

            _position = newPosition;
        }

        /// <summary>
        /// A distance exactly equal to the margin still counts as an overlap.
        /// </summary>
        private bool CheckAxis(double a, double b, double margin)
        {
            if (Math.Abs(a - b) > margin)
            {
                return false;
            }

            return true;
        }

        public double Zoom { get; set; }

        public double maxX { get; set; }

        public double maxY { get; set; }

        public double moveX { get; set; }

        public double moveY { get; set; }


        /// <summary>
        /// Example with maxX 500 and moveX 100: X 430 would become 530, so X resets to 30 and Y
        /// grows by moveY. Otherwise only X advances.
        /// </summary>
        private Position MovePosition(Position a)
        {
            if (MovePositionX(a).X > maxX)
            {
                a.X = 30;
                return MovePositionY(a);
            }

            return MovePositionX(a);
        }

        public Position MovePositionX(Position p)
        {
            Position result = new Position();

            result.X = p.X + moveX;
            result.Y = p.Y;

            return result;
        }

        public Position MovePositionY(Position p)
        {
            Position result = new Position();

            result.X = p.X;
            result.Y = p.Y + moveY;

            return result;
        }

        /// <summary>
        /// Sets Y one moveY lower and X to 0, unlike the wrap in MovePosition, which restarts at
        /// 30.
        /// </summary>
        public void GoToNextRow(Position p)
        {
            p.Y = MovePositionY(p).Y;
            p.X = 0;
        }

        /// <summary>
        /// Elements removed here no longer block candidates in later ApdatePosition calls. Remove
        /// drops only the first matching entry.
        /// </summary>
        public void RemoveContained(IEnumerable<UIBaseView> collection)
        {
            foreach (UIBaseView element in collection)
            {
                if (PuttedElements.Contains(element.UIControl))
                {
                    PuttedElements.Remove(element.UIControl);
                }
            }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Until ApdatePosition runs, Position reports the same (30, 30) start point.
        /// </summary>
        public DefaultControlPosition()
        {
            _position = new Position() { X = 30, Y = 30 };
            _puttedElements = new List<BaseElement>();
        }

        #endregion
    }
}
