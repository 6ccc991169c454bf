/*
 * Moves an element across a Canvas by animating its Canvas.Left and Canvas.Top together in one
 * Storyboard with a BackEase ease-in-out. Set MoveTo before calling Begin: the setter fixes both
 * targets and the duration from the element's current position.
 */
namespace TeldeRex.View.Controls
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media.Animation;

    public class MovingAnimation
    {
        readonly UIElement root;
        readonly Storyboard storyboard;
        readonly DoubleAnimation horizontalAnimation;
        readonly DoubleAnimation verticalAnimation;
        Point moveTo;

        public Point MoveTo
        {
            get { return moveTo; }
            set
            {
                moveTo = value;

                // Duration in seconds equals the straight-line distance from the current Canvas
                // position: moving from (0,0) to (30,40) takes 50 seconds.
                storyboard.Duration = TimeSpan.FromSeconds(Math.Sqrt(Math.Pow(moveTo.X - Canvas.GetLeft(root), 2) + Math.Pow(moveTo.Y - Canvas.GetTop(root), 2)));

                this.horizontalAnimation.To = moveTo.X;
                this.verticalAnimation.To = moveTo.Y;
            }
        }

        public MovingAnimation(UIElement element)
        {
            // BackEase with EaseInOut pulls slightly back at the start and overshoots at the end;
            // an amplitude of 0.3 keeps both small.
            this.horizontalAnimation = new DoubleAnimation() { EasingFunction = new BackEase() { EasingMode = EasingMode.EaseInOut, Amplitude = 0.3 } };
            this.verticalAnimation = new DoubleAnimation() { EasingFunction = new BackEase() { EasingMode = EasingMode.EaseInOut, Amplitude = 0.3 } };

            // Both animations must exist before CreateStoryboard adds them as children; root is
            // assigned inline for MoveTo's distance calculation.
            this.storyboard = CreateStoryboard(this.root = element);
        }

        Storyboard CreateStoryboard(UIElement element)
        {
            Storyboard storyboard = new Storyboard();

            storyboard.Children.Add(horizontalAnimation);
            storyboard.Children.Add(verticalAnimation);

            Storyboard.SetTarget(horizontalAnimation, element);
            Storyboard.SetTarget(verticalAnimation, element);

            Storyboard.SetTargetProperty(horizontalAnimation, new PropertyPath(Canvas.LeftProperty));
            Storyboard.SetTargetProperty(verticalAnimation, new PropertyPath(Canvas.TopProperty));

            return storyboard;
        }

        public void Begin()
        {
            this.storyboard.Begin();
        }
    }
}
