/*
 * Draws a grid of lines into a bitmap, sized to the control's actual size and shown by the
 * template's PART_GridView image. OnApplyTemplate and size changes go through OnLoad, which queues
 * GenerateImage on the dispatcher. GenerateImage builds a fresh bitmap, sets IsLoaded and draws.
 * Changes to LinesColor, Scale or GridSize call Refresh to redraw in place. Refresh falls back to
 * OnLoad when no bitmap exists yet or when the image no longer matches the control's size.
 */
namespace TeldeRex.View.Controls
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;
    using System.Windows.Media.Imaging;

    public class GridView : Control
    {
        /// <summary>
        /// Default cell size in pixels before Scale is applied; these values form the GridSize
        /// default.
        /// </summary>
        public const int DefaultGridWidth = 32;
        public const int DefaultGridHeight = 32;
        /// <summary>
        /// Lower bound on the scaled cell size, so lines are never closer than 5 pixels apart:
        /// GridSize 32 at Scale 0.1 gives 3.2, which is raised to 5.
        /// </summary>
        public const int MinGridWidth = 5;
        public const int MinGridHeight = 5;

        private Image gridImage;
        private WriteableBitmap bitmap;

        /// <summary>
        /// Becomes true only once GenerateImage has created the bitmap; until then Refresh cannot
        /// draw and requests regeneration instead.
        /// </summary>
        private bool IsLoaded;

        public static readonly DependencyProperty LinesColorProperty = DependencyProperty.Register("LinesColor", typeof(Color), typeof(GridView), new PropertyMetadata(Colors.LightGray, OnPropertyChanged));

        public static readonly DependencyProperty ScaleProperty = DependencyProperty.Register("Scale", typeof(double), typeof(GridView), new PropertyMetadata(1.0, OnPropertyChanged));
        public static readonly DependencyProperty GridSizeProperty = DependencyProperty.Register("GridSize", typeof(Size), typeof(GridView), new PropertyMetadata(new Size(DefaultGridWidth, DefaultGridHeight), OnPropertyChanged));

        public double Scale
        {
            get { return (double)GetValue(ScaleProperty); }
            set { SetValue(ScaleProperty, value); }
        }

        public Size GridSize
        {
            get { return (Size)GetValue(GridSizeProperty); }
            set { SetValue(GridSizeProperty, value); }
        }

        public Color LinesColor
        {
            get { return (Color)GetValue(LinesColorProperty); }
            set { SetValue(LinesColorProperty, value); }
        }

        public GridView()
        {
            this.DefaultStyleKey = typeof(GridView);
            this.SizeChanged +=new SizeChangedEventHandler(GridView_SizeChanged);
        }

        /// <summary>
        /// Queues bitmap regeneration only when the template image has been found; before
        /// OnApplyTemplate it does nothing.
        /// </summary>
        private void OnLoad()
        {
            if(this.gridImage != null)
                this.Dispatcher.BeginInvoke(() => GenerateImage());
        }

        protected void Refresh()
        {
            // Regenerates when no bitmap exists yet or when the image's pixel size differs from
            // the truncated actual size, for example after a resize; GenerateImage then calls back
            // here to draw.
            if(!IsLoaded || (this.gridImage != null && ((int)this.ActualWidth != this.gridImage.Width || (int)this.ActualHeight != this.gridImage.Height))){
                OnLoad();
                return;
            }

            // Clear the bitmap
            this.bitmap.Clear(Colors.Transparent);

            var x0 = 0;
            var y0 = 0;

            int width = (int)this.ActualWidth;
            int height = (int)this.ActualHeight;

            // Scaled cell size, truncated to whole pixels after the 5-pixel floor is applied: 32
            // at Scale 1.5 gives 48.
            int gridWidth = (int)Math.Max(MinGridWidth, GridSize.Width * Scale);
            int gridHeight = (int)Math.Max(MinGridHeight, GridSize.Height * Scale);

            // Rounding up covers a partial last cell: a height of 100 with 32-pixel cells gives 4
            // lines, at y 0, 32, 64 and 96.
            var rows = (int)Math.Ceiling(this.ActualHeight / gridHeight);
            var columns = (int)Math.Ceiling(this.ActualWidth / gridWidth);

            // Horizontal Lines
            for (var y = 0; y < rows; y++)
            {
                bitmap.DrawLine(x0, y0, width, y0, this.LinesColor);
                y0 += gridHeight;
            }

            // Reset so that the vertical lines run from the top edge.
            y0 = 0;

            // Vertical Lines
            for (var x = 0; x < columns; x++)
            {
                bitmap.DrawLine(x0, y0, x0, height, this.LinesColor);
                x0 += gridWidth;
            }

            // Requests a redraw so the image shows the newly drawn pixels.
            bitmap.Invalidate();
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            this.gridImage = (Image)this.GetTemplateChild("PART_GridView");

            OnLoad();
        }

        #region Event Handlers

        void GridView_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            OnLoad();
        }

        #endregion

        /// <summary>
        /// Shared callback for all three dependency properties; any change redraws through Refresh.
        /// </summary>
        private static void OnPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = (GridView)d;

            control.Refresh();
        }

        private void GenerateImage()
        {
            gridImage.Source = null;
            // Replaces the bitmap with one matching the current actual size, truncated to whole
            // pixels. The image's Width and Height are set to match, so Refresh's size check
            // passes until the next resize.
            bitmap = new WriteableBitmap((int)this.ActualWidth, (int)this.ActualHeight);
            gridImage.Source = bitmap;

            gridImage.Width = bitmap.PixelWidth;
            gridImage.Height = bitmap.PixelHeight;

            IsLoaded = true;

            Refresh();
        }
    }
}
