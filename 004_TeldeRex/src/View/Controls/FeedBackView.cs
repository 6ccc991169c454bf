/*
 * Lets the user draw freehand lines and arrows, place and edit text comments, and erase strokes on
 * a canvas taken from the control template. It keeps a FeedBack object from the DataContext in
 * step with what is drawn. OnApplyTemplate fetches the canvas and the model and rebuilds every
 * saved arrow, line and comment as a shape. After that, the left-button down, move and up handlers
 * build new shapes according to Mode and record them in the model's Arrows, Lines and Comments
 * lists. One FeedBackTextBoxView is reused for both new and edited comments, and
 * isModifyingComment marks the time it spends on the canvas.
 */
namespace TeldeRex.View.Controls
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Media;
    using System.Windows.Shapes;
    using Common;
    using TeldeRex.Controls;
    using TeldeRex.ObjectModel;
    using TeldeRex.ObjectModel.Base;

    public class FeedBackView : UIBaseView
    {
        /// <summary>
        /// Set by MouseDown and cleared by MouseUp; the move and erase handlers do nothing unless
        /// it is true, and a second press while it is set is ignored.
        /// </summary>
        private bool isMouseDown = false;
        /// <summary>
        /// Press position, updated on each move while pressed; MouseUp uses it as the spot where
        /// the comment box is placed or moved to.
        /// </summary>
        private Point prevMousePos;
        /// <summary>
        /// Fixed press point of the arrow being dragged; each move redraws the arrow between here
        /// and the pointer.
        /// </summary>
        private Point arrowStartPoint;
        private Canvas canvasArea = null;
        /// <summary>
        /// Read from DataContext in OnApplyTemplate; every method touching Arrows, Lines or
        /// Comments requires it to be a FeedBack.
        /// </summary>
        private FeedBack thoseFeedBack;        
        private FeedBackModes thFBMode;
        /// <summary>
        /// Stroke being drawn between press and release, null otherwise; MouseUp checks it before
        /// copying points into the model.
        /// </summary>
        private Polyline currentLine;
        private Path arrowLine;
        /// <summary>
        /// Holds comment text only when writing it into the box threw, until the box raises Ready.
        /// </summary>
        private string commentOldText ;
        private readonly FeedBackTextBoxView addCommenttbx = new FeedBackTextBoxView();
        /// <summary>
        /// True while the comment box is on the canvas; it blocks starting another edit, turns off
        /// hover effects, and makes a further click move the box instead of opening another.
        /// </summary>
        private bool isModifyingComment;
        private bool isShown;
        /// <summary>
        /// Moves the comment box; callers set MoveTo and then call Begin.
        /// </summary>
        private readonly MovingAnimation anim;
        private bool feedBackMode;

        public FeedBackView()
        {
            DefaultStyleKey = typeof(FeedBackView);
            MouseLeftButtonDown += MouseDown;
            MouseLeftButtonUp += MouseUp;
            MouseMove += MouseMoved;

            // AddComment commits the box text as a new comment, while CloseComment only takes the
            // box away.
            addCommenttbx.AddComment += AddCommentToDrawingArea;
            addCommenttbx.CloseComment += CloseCommentTextbox;

            anim = new MovingAnimation(addCommenttbx);
        }

        public bool FeedBackMode
        {
            get { return feedBackMode; }
            set { feedBackMode = value; }
        }

        public bool IsShown
        {
            get { return isShown; }
            set
            {
                isShown = value;
                // Rebuilds only once the template has supplied the canvas; each arrow's current
                // shape is removed and all arrows are recreated from the model, while lines and
                // comments stay as they are.
                if (isShown && canvasArea != null)
                {
                    foreach (var item in thoseFeedBack.Arrows)
                    {
                        canvasArea.Children.Remove(item.View);
                    }
                    PopulateArrows();
                }
            }
        }

        public FeedBackModes Mode
        {
            get { return thFBMode; }
            set
            {
                thFBMode = value;

                // Any mode other than drawing lines or erasing, including arrows and comments,
                // gets the plain arrow cursor.
                switch (thFBMode)
                {
                    case FeedBackModes.DrawLine:
                        Cursor = Cursors.Stylus;
                        break;
                    case FeedBackModes.Erase:
                        Cursor = Cursors.Eraser;
                        break;
                    default:
                        Cursor = Cursors.Arrow;
                        break;
                }
            }
        }

        private SolidColorBrush GestLineColor(int? color = null)
        {
            // With no argument, the model's current colour is read, so new strokes use whatever
            // colour is selected at that moment.
            color = color ?? ((FeedBack)DataContext).Color;
            var col = ColorUtility.IntToColor(color.Value);
            // Alpha is forced to 255, so a stored colour is always drawn fully opaque.
            col.A = 255;
            return new SolidColorBrush(col);
        }

        private int GetLineSize()
        {
            return GetLineSize(this.thoseFeedBack.LineSize);
        }

        /// <summary>
        /// Maps the stored size to a stroke thickness in pixels: Big gives 3, Small gives 1, and
        /// any other value gives 5.
        /// </summary>
        private int GetLineSize(IconSizes iconSize)
        {
            switch (iconSize)
            {
                case IconSizes.Big:
                    return 3;
                case IconSizes.Small:
                    return 1;
                default:
                    return 5;
            }
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // The template must contain a Canvas named canvasArea; all later drawing assumes this
            // method has run.
            canvasArea = GetTemplateChild("canvasArea") as Canvas;
            this.thoseFeedBack = DataContext as FeedBack;

            PopulateArea();
        }

        private void PopulateArea()
        {
            // Arrows, then lines, then comments are added, so comments are drawn above strokes.
            PopulateArrows();
            PopulateLines();
            PopulateComments();
        }

        private void PopulateArrows()
        {
            foreach (var item in this.thoseFeedBack.Arrows)
            {
                // EndPoint is passed first because CreateArrow puts the head at its first
                // argument, matching how MouseMoved draws arrows while dragging.
                var arrow = CreateArrow(item.EndPoint, item.StartPoint, GestLineColor(item.Color), GetLineSize(item.LineSize));
                // The shape is stored on the model item so RemoveItemFromList and IsShown can find
                // it later.
                item.View = arrow;
                // Enter, move and leave are all hooked, so a pressed pointer dragged across the
                // arrow in Erase mode removes it.
                arrow.MouseEnter += MarkItemForErase;
                arrow.MouseMove += MarkItemForErase;
                arrow.MouseLeave += MarkItemForErase;
                canvasArea.Children.Add(arrow);
            }
        }

        private void PopulateLines()
        {
            foreach (var item in this.thoseFeedBack.Lines)
            {
                var line = new Polyline
                               {
                                   Stroke = GestLineColor(item.Color),
                                   StrokeThickness = GetLineSize(item.LineSize)
                               };
               
                foreach (Point p in item.Points)
                {
                    line.Points.Add(p);
                }

                item.View = line;
                line.MouseEnter += MarkItemForErase;
                line.MouseMove += MarkItemForErase;
                line.MouseLeave += MarkItemForErase;
                canvasArea.Children.Add(line);
            }
        }

        private void PopulateComments()
        {
            foreach (var item in this.thoseFeedBack.Comments)
            {
                // Comments get no erase handlers, so Erase mode leaves them alone; they are edited
                // or removed through the comment box instead.
                var b = CreateTextBlock(item.Text, item.LineSize, GestLineColor(item.Color));
                canvasArea.Children.Add(b);
                Canvas.SetTop(b, item.Position.Y);
                Canvas.SetLeft(b, item.Position.X);
                item.View = b;
            }
        }

        /// <summary>
        /// Builds the shape for the text now in the comment box, using the model's current size and
        /// colour.
        /// </summary>
        private UIElement CreateTextBlock()
        {
            return CreateTextBlock(addCommenttbx.Text, this.thoseFeedBack.LineSize, GestLineColor(thoseFeedBack.Color));
        }

        private UIElement CreateTextBlock(string text, IconSizes textSize, SolidColorBrush foreground)
        {
            // Font size follows the size setting: Big gives 14, Small gives 11, and anything else
            // gives 18.
            var tb = new TextBlock
                         {
                             Text = text,
                             FontSize =
                                 textSize == IconSizes.Big
                                     ? 14
                                     : (textSize == IconSizes.Small ? 11 : 18),
                             FontFamily = new FontFamily(thoseFeedBack.FontFamily),
                             Foreground = foreground,
                             Margin = new Thickness(5)
                         };

            // The Border, not the TextBlock, is what gets added to the canvas and stored as the
            // comment's View.
            var comment = new Border
                              {
                                  BorderBrush = new SolidColorBrush(Colors.Black),
                                  BorderThickness = new Thickness(1),
                                  Background = new SolidColorBrush(Color.FromArgb(200, 200, 200, 200)),
                                  CornerRadius = new CornerRadius(3),
                                  Child = tb
                              };
            // Hover fading and click-to-edit act only in AddComment mode.
            comment.MouseEnter += Comment_MouseEnter;
            comment.MouseLeave += Comment_MouseLeave;
            comment.MouseLeftButtonDown += StartModifyingComment;

            return comment;
        }

        private void RemoveItemFromList(UIElement item)
        {
            // Finds the model entry whose View is the given shape, searching arrows first and then
            // lines, and removes only the first match; a shape in neither list leaves the model
            // unchanged.
            FeedBackBase feedBackItemToRemove = this.thoseFeedBack.Arrows.FirstOrDefault(c => c.View == item);
            if (feedBackItemToRemove != null)
            {
                this.thoseFeedBack.Arrows.Remove(feedBackItemToRemove as FeedBackArrow);
                return;
            }
            feedBackItemToRemove = this.thoseFeedBack.Lines.FirstOrDefault(c => c.View == item);
            if (feedBackItemToRemove != null)
            {
                this.thoseFeedBack.Lines.Remove(feedBackItemToRemove as FeedBackLine);
                return;
            }
        }

        /// <summary>
        /// Draws a shaft from startPoint to endPoint and a filled triangular head with its tip at
        /// startPoint. The triangle is first built pointing down, with a base 26 pixels below the
        /// tip and 20 pixels wide, then rotated about the tip by theta minus 90 degrees. Example:
        /// start (0,0) and end (0,100) give theta 90, so there is no rotation and the base lies
        /// toward the end point; end (100,0) gives theta 0, and the rotation of minus 90 turns the
        /// base point (0,26) into (26,0).
        /// </summary>
        private Path CreateArrow(Point startPoint, Point endPoint, Brush brush, int thickness)
        {
            var pathGeometry = new GeometryGroup();

            // Direction from startPoint toward endPoint in degrees; equal points give 0.
            double theta = Math.Atan2(endPoint.Y - startPoint.Y, endPoint.X - startPoint.X) * 180 / Math.PI;

            var pathFigure = new PathFigure
                                 {
                                     StartPoint = startPoint
                                 };
            var p1 = new Point(startPoint.X + 10, startPoint.Y + 26);
            var l1 = new LineSegment
                            {
                                Point =
                                    p1
                            };
            pathFigure.Segments.Add(l1);
            var p2 = new Point(startPoint.X - 10, startPoint.Y + 26);
            var l2 = new LineSegment
                         {
                             Point =
                                 p2
                         };
            pathFigure.Segments.Add(l2);
            var l3 = new LineSegment
                         {
                             Point =
                                 startPoint
                         };
            pathFigure.Segments.Add(l3);
            var pg = new PathGeometry();
            pg.Figures.Add(pathFigure);
            // Only the head is rotated, about its tip, so the straight shaft is unaffected.
            pg.Transform = new RotateTransform { Angle = theta - 90, CenterX = startPoint.X, CenterY = startPoint.Y };
            pathGeometry.Children.Add(pg);

            var lg = new LineGeometry
                         {
                             StartPoint = startPoint,
                             EndPoint = endPoint
                         };
            pathGeometry.Children.Add(lg);
            var p = new Path
                        {
                            Data = pathGeometry,
                            Stroke = brush,
                            Fill = brush,
                            StrokeThickness = thickness
                        };
            return p;
        }

        private void AddCommentToDrawingArea(object sender, EventArgs e)
        {
            // With empty text the box stays open and isModifyingComment stays true.
            if (string.IsNullOrEmpty(addCommenttbx.Text))
                return;

            var newComment = CreateTextBlock();

            // The comment takes the box's current canvas position, which was set when the box was
            // opened.
            var left = Canvas.GetLeft(addCommenttbx);
            var top = Canvas.GetTop(addCommenttbx);
            this.thoseFeedBack.Comments.Add(new FeedBackComment { Text = addCommenttbx.Text, Position = new Point(left, top), Color = thoseFeedBack.Color, LineSize = this.thoseFeedBack.LineSize, View = newComment });
            canvasArea.Children.Remove(addCommenttbx);
            // Emptying the box and clearing the flag lets the next click in AddComment mode open a
            // fresh box.
            addCommenttbx.Text = string.Empty;
            this.isModifyingComment = false;
            canvasArea.Children.Add(newComment);
            Canvas.SetLeft(newComment, left);
            Canvas.SetTop(newComment, top);
        }

        private void CloseCommentTextbox(object sender, EventArgs e)
        {
            // No comment is created; when this follows an edit, the original comment was already
            // removed, so it stays deleted.
            canvasArea.Children.Remove(addCommenttbx);
            addCommenttbx.Text = string.Empty;
            this.isModifyingComment = false;
        }

        private void StartModifyingComment(object sender, MouseButtonEventArgs e)
        {
            if (thFBMode != FeedBackModes.AddComment || isModifyingComment)
                return;

            // Marking the click handled keeps it from reaching the view's MouseDown, so
            // isMouseDown stays false and the following MouseUp does not open a second box.
            e.Handled = true;
            var element = sender as Border;
            var left = Canvas.GetLeft(element);
            var top = Canvas.GetTop(element);
            canvasArea.Children.Remove(element);
            // Because the model entry is dropped here, the comment survives only if the box is
            // submitted again.
            thoseFeedBack.Comments.Remove(thoseFeedBack.Comments.FirstOrDefault(c => c.View == element));
            // If writing the text or the labels throws, the text is kept and applied from the
            // box's Ready event instead.
            try
            {
                addCommenttbx.Text = ((TextBlock)element.Child).Text;
                if (addCommenttbx.AddButtonText != "Submit")
                {
                    addCommenttbx.AddButtonText = "Submit";
                }
                if (addCommenttbx.CloseButtonText != "Remove")
                {
                    addCommenttbx.CloseButtonText = "Remove";
                }
            }
            catch
            {
                this.commentOldText = ((TextBlock)element.Child).Text;
                addCommenttbx.Ready += addCommenttbx_Ready;
            }
            canvasArea.Children.Add(addCommenttbx);
            Canvas.SetLeft(addCommenttbx, left);
            Canvas.SetTop(addCommenttbx, top);
            anim.MoveTo = new Point(left, top);
            anim.Begin();
            this.isModifyingComment = true;
        }

        void addCommenttbx_Ready(object sender, EventArgs e)
        {
            // Unsubscribes first so it runs once per deferred edit, then applies the kept text and
            // the edit labels.
            addCommenttbx.Ready -= addCommenttbx_Ready;
            addCommenttbx.Text = this.commentOldText;
            if (addCommenttbx.AddButtonText != "Submit")
            {
                addCommenttbx.AddButtonText = "Submit";
            }
            if (addCommenttbx.CloseButtonText != "Remove")
            {
                addCommenttbx.CloseButtonText = "Remove";
            }
            this.commentOldText = null;
        }

        private void Comment_MouseLeave(object sender, MouseEventArgs e)
        {
            if (thFBMode != FeedBackModes.AddComment || isModifyingComment)
                return;

            var border = sender as Border;
            border.Opacity = 1;
            border.Cursor = Cursors.Arrow;
        }

        private void Comment_MouseEnter(object sender, MouseEventArgs e)
        {
            // Half opacity and a hand cursor show that the comment can be clicked;
            // Comment_MouseLeave undoes both under the same conditions.
            if (thFBMode != FeedBackModes.AddComment || isModifyingComment)
                return;

            var border = sender as Border;
            border.Opacity = 0.5;
            border.Cursor = Cursors.Hand;
        }

        private void MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (isMouseDown)
                return;
            isMouseDown = true;
            prevMousePos = e.GetPosition(sender as UIElement);
            // A polyline starts at the press point, and the mouse is captured so that moves keep
            // arriving even outside the view.
            if (thFBMode == FeedBackModes.DrawLine)
            {
                currentLine = new Polyline
                                  {
                                      Stroke = GestLineColor(),
                                      StrokeThickness = GetLineSize()
                                  };

                currentLine.Points.Add(prevMousePos);
                currentLine.MouseEnter += MarkItemForErase;
                currentLine.MouseMove += MarkItemForErase;
                currentLine.MouseLeave += MarkItemForErase;
                canvasArea.Children.Add(currentLine);
                CaptureMouse();

                // The entry is added with no points; MouseUp copies the drawn points into the last
                // entry of Lines, which relies on this being that entry.
                this.thoseFeedBack.Lines.Add(new FeedBackLine { Color = this.thoseFeedBack.Color, LineSize = this.thoseFeedBack.LineSize, View = currentLine });
            }
            else if (thFBMode == FeedBackModes.DrawArrow)
            {
                // The arrow starts with zero length at the press point and is recorded at once
                // with equal start and end points. Erase and AddComment modes capture nothing, so
                // strokes under the pointer still get their own mouse events.
                arrowStartPoint = prevMousePos;
                this.arrowLine = CreateArrow(arrowStartPoint, arrowStartPoint, GestLineColor(), GetLineSize());
                canvasArea.Children.Add(this.arrowLine);
                CaptureMouse();
                this.thoseFeedBack.Arrows.Add(new FeedBackArrow { StartPoint = arrowStartPoint, EndPoint = arrowStartPoint, Color = this.thoseFeedBack.Color, LineSize = this.thoseFeedBack.LineSize, View = this.arrowLine });
            }
        }

        private void MouseUp(object sender, MouseButtonEventArgs e)
        {
            if (!isMouseDown)
                return;
            isMouseDown = false;
            // Capture is released in every mode, including modes that never captured.
            ReleaseMouseCapture();

            // A release either moves the open box to the last pressed position or, if no box is
            // open, opens an empty box there labelled Add and Close.
            if (thFBMode == FeedBackModes.AddComment)
            {
                if (isModifyingComment)
                {
                    anim.MoveTo = prevMousePos;
                    anim.Begin();
                }
                else
                {
                    canvasArea.Children.Add(addCommenttbx);
                    if (addCommenttbx.AddButtonText != "Add")
                    {
                        addCommenttbx.AddButtonText = "Add";
                    }
                    if (addCommenttbx.CloseButtonText != "Close")
                    {
                        addCommenttbx.CloseButtonText = "Close";
                    }
                    Canvas.SetLeft(addCommenttbx, prevMousePos.X);
                    Canvas.SetTop(addCommenttbx, prevMousePos.Y);
                    anim.MoveTo = prevMousePos;
                    anim.Begin();
                    this.isModifyingComment = true;
                }
            }
            // The finished stroke's points go into the last Lines entry, which is the one added on
            // press.
            if (currentLine != null)
            {
                foreach (Point p in currentLine.Points)
                {
                    this.thoseFeedBack.Lines[this.thoseFeedBack.Lines.Count - 1].Points.Add(p);
                }
            }


            currentLine = null;

            // Only the final arrow shape stays on the canvas, so erase handlers are hooked on it
            // alone.
            if(this.arrowLine != null)
            {
                this.arrowLine.MouseEnter += MarkItemForErase;
                this.arrowLine.MouseMove += MarkItemForErase;
                this.arrowLine.MouseLeave += MarkItemForErase;
                this.arrowLine = null;
            }
        }

        private void MouseMoved(object sender, MouseEventArgs e)
        {
            if(!isMouseDown)
                return;
            
            Point currentPoint = e.GetPosition(sender as UIElement);

            if (thFBMode == FeedBackModes.DrawLine)
            {
                // One point is added per move, so a stroke with n moves ends with n+1 points,
                // counting the press point.
                currentLine.Points.Add(currentPoint);
            }
            else if (thFBMode == FeedBackModes.DrawArrow)
            {
                // On every move the arrow is rebuilt: the old shape is removed, a new one is drawn
                // from the pointer back to the press point, and the last Arrows entry takes the
                // new end point and shape.
                canvasArea.Children.Remove(arrowLine);
                arrowLine = CreateArrow(currentPoint, arrowStartPoint, GestLineColor(), GetLineSize());
                canvasArea.Children.Add(arrowLine);
                this.thoseFeedBack.Arrows[this.thoseFeedBack.Arrows.Count - 1].EndPoint = currentPoint;
                this.thoseFeedBack.Arrows[this.thoseFeedBack.Arrows.Count - 1].View = arrowLine;
            }
            prevMousePos = currentPoint;
        }

        private void MarkItemForErase(object sender, MouseEventArgs e)
        {
            // Handlers are detached first so the same shape is not removed twice, then the shape
            // and its model entry go together.
            if (isMouseDown && thFBMode == FeedBackModes.Erase)
            {
                var item = sender as UIElement;
                item.MouseEnter -= MarkItemForErase;
                item.MouseMove -= MarkItemForErase;
                item.MouseLeave -= MarkItemForErase;
                canvasArea.Children.Remove(item);
                RemoveItemFromList(item);
            }
        }
    }
}
