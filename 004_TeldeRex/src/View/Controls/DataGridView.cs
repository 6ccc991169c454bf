/*
 * Renders a table described in text inside a templated Grid. The Cells string is split into lines,
 * and an optional bracketed last line sets each column's width and alignment. Each cell becomes a
 * plain TextBlock or a styled control chosen by its bracket markup. A change to Cells and a newly
 * applied template both call BuildDataGrid, which does nothing until the template part
 * "gridTableLayout" has been found; otherwise it clears the grid and rebuilds it from ParseCells'
 * result. ParseCells also sets the private IsTableLayout flag, which BuildDataGrid resets before
 * parsing and may clear again while adding columns. Row backgrounds, cell borders and fonts are
 * bound to properties of whatever DataContext the control has at build time.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Shapes;
using System.Windows.Media;
using TeldeRex.Controls;
using System.Windows.Data;
using System.Linq.Expressions;
using TeldeRex.Converters;
using Common.StaticInformation;

namespace TeldeRex.View.Controls
{
    #region DataGridView -----------------------------------------------------------

    [AdornerTypeAttribute(ObjectModel.ProjectEnums.AdornerType.DataGrid)]
    public class DataGridView : UIBaseTextView
    {
        #region Private Members

        /// <summary>
        /// Marker made of the two characters '/' and 'n', not a newline. When the first cell of the
        /// first row starts with it, the marker is cut off and row 0 is drawn as a dark grey header
        /// whose plain-text cells are bold.
        /// </summary>
        private const string COLUMN_LAYOUT_DELIMITER = "/n";

        #endregion

        #region CellsProperty

        /// <summary>
        /// Represents cell data string in form ",string,string,string().(delimiter is ',' char)",
        /// But, after _DataGridView Parsing_, it has to be represented in form "[[string,string,string][string,string,string][string,string,string]]" matrix.
        /// </summary>
        public static readonly DependencyProperty CellsProperty = DependencyProperty.Register("Cells", typeof(string), typeof(DataGridView), new PropertyMetadata(null, OnCellsChanged));

        /// <summary>
        /// Rebuilds on every change, including a change to null, which leaves the grid empty.
        /// Before the template is applied the call does nothing, and OnApplyTemplate does the first
        /// build.
        /// </summary>
        private static void OnCellsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((DataGridView)d).BuildDataGrid();
        }

        public string Cells
        {
            get { return (string)GetValue(CellsProperty); }
            set { SetValue(CellsProperty, value); }
        }

        #endregion

        /// <summary>
        /// Template part that receives every row and column definition and every cell element. It
        /// is null until OnApplyTemplate finds it, and BuildDataGrid skips all work while it is
        /// null.
        /// </summary>
        private Grid _TableLayoutGrid;
        /// <summary>
        /// True only while ParseCells has found a bracketed layout line and every column present in
        /// both that line and the data has a numeric width. It decides whether the last column is
        /// turned into a star column.
        /// </summary>
        private bool IsTableLayout;

        public DataGridView()
        {
            // Points the default style lookup at this type so that its template, which has to
            // contain the Grid named gridTableLayout, is applied.
            this.DefaultStyleKey = typeof(DataGridView);
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // The as-cast yields null when the template has no Grid with this name, and then
            // nothing is ever drawn.
            _TableLayoutGrid = GetTemplateChild("gridTableLayout") as Grid;
            // Builds here because a Cells value set before the template existed was ignored by the
            // earlier BuildDataGrid call.
            BuildDataGrid();
        }

        /// <summary>
        /// Fill up TableLayoutGrid element with RowDefinitions, ColumnDefinitions and border elements with text elements as 
        /// </summary>
        private void BuildDataGrid()
        {
            if (_TableLayoutGrid != null)
            {
                // All three collections are cleared so a rebuild never keeps rows, columns or
                // cells from the previous Cells value.
                _TableLayoutGrid.RowDefinitions.Clear();
                _TableLayoutGrid.ColumnDefinitions.Clear();
                _TableLayoutGrid.Children.Clear();
                // Reset before parsing because ParseCells only ever sets the flag to true, so a
                // plain grid must not inherit an earlier table layout.
                IsTableLayout = false;

                if (Cells == null)
                {
                    return;
                }

                DataGridParser parser = ParseCells(Cells);

                //Add rows
                for (int i = 0; i < parser.RowCount; i++)
                {
                    RowDefinition row = new RowDefinition();
                    _TableLayoutGrid.RowDefinitions.Add(row);
                }

                //Add columns
                for (int i = 0; i < parser.ColumnCount; i++)
                {
                    ColumnDefinition column = new ColumnDefinition();
                    // Data rows can have more cells than the layout line describes. Such extra
                    // columns keep the ColumnDefinition default width.
                    if (i < parser.ParsedCells.Length)
                    {
                        double width = parser.ParsedCells[i].Width;
                        // NaN comes from a missing or unparsable width in the layout line, or from
                        // every column of a grid without a layout line. Either case cancels the
                        // table layout.
                        if (Double.IsNaN(width))
                        {
                            //No width provided.        --> Column has to be formatted with "*"
                            column.MinWidth = 1;
                            IsTableLayout = false;
                        }
                        else
                        {
                            column.Width = new GridLength(width);
                        }
                    }
                    _TableLayoutGrid.ColumnDefinitions.Add(column);
                }

                // Example: layout "[100l, 50r]" gives a fixed column 100 wide and a last column
                // that is at least 50 wide and stretches over the remaining space.
                if (IsTableLayout && _TableLayoutGrid.ColumnDefinitions.Count > 0)
                {
                    int lastIndex = _TableLayoutGrid.ColumnDefinitions.Count - 1;
                    _TableLayoutGrid.ColumnDefinitions[lastIndex].MinWidth = _TableLayoutGrid.ColumnDefinitions[lastIndex].Width.Value;
                    _TableLayoutGrid.ColumnDefinitions[lastIndex].Width = new GridLength(1, GridUnitType.Star);
                }

                // Add white grey rectangles
                for (int i = 0; i < parser.DataArray.Length; i++)
                {
                    // Recomputed for every row. Once the first row has stripped the marker it is
                    // normally false again, and it only has an effect together with i == 0.
                    bool IsBold = false;

                    // This tests only the first cell of the first row, but it runs once per row.
                    // The whole marker is removed from the cell text.
                    if (parser.DataArray[0][0].StartsWith(COLUMN_LAYOUT_DELIMITER))
                    {
                        IsBold = true;
                        parser.DataArray[0][0] = parser.DataArray[0][0].Remove(0, COLUMN_LAYOUT_DELIMITER.Length);
                    }

                    Rectangle rectangle = new Rectangle();
                    // Row 0 with the marker gets a fixed dark grey fill. Other even rows get a
                    // fill bound through BoolToGridLineColorConverter to a property named
                    // IsTableLayout on the DataContext, not to this class's field. Odd rows stay
                    // white, which gives alternating bands.
                    if (i == 0 && IsBold != false)
                    {
                        rectangle.Fill = new SolidColorBrush(Colors.DarkGray);
                    }
                    else if (i % 2 == 0)
                    {
                        rectangle.SetBinding(Shape.FillProperty, new Binding("IsTableLayout")
                        {
                            Source = this.DataContext,
                            Mode = BindingMode.TwoWay,
                            Converter = new BoolToGridLineColorConverter()
                        });
                    }
                    else
                    {
                        rectangle.Fill = new SolidColorBrush(Colors.White);
                    }
                    _TableLayoutGrid.Children.Add(rectangle);
                    Grid.SetRow(rectangle, i);
                    // One rectangle spans the whole row. It is added before that row's borders and
                    // cells, so it lies beneath them.
                    Grid.SetColumnSpan(rectangle, parser.ColumnCount);
                    
                    // Loops up to the widest row's length, so short rows still get a border in
                    // every column, while their missing cells get no content.
                    for (int j = 0; j < parser.ColumnCount; j++)
                    {
                        Border border = new Border();
                        #region Border setup

                        // Inside this loop j is always below ColumnCount. Every row but the last
                        // therefore gets right and bottom lines, and the last row gets only right
                        // lines.
                        border.BorderThickness =
                            i < parser.DataArray.Length - 1 && j < parser.ColumnCount
                            ? new Thickness(0, 0, 1, 1)
                            : j < parser.ColumnCount
                            ? new Thickness(0, 0, 1, 0)
                            : new Thickness(0, 0, 0, 1);
                        border.BorderBrush = new SolidColorBrush(Colors.Black);

                        Border element = border;
                        _TableLayoutGrid.Children.Add(element);
                        Grid.SetRow(element, i);
                        Grid.SetColumn(element, j);

                        #endregion
                        // Border visibility follows the DataContext's IsTableLayout property
                        // through BoolToVisibilityConverter.
                        element.SetBinding(Border.VisibilityProperty, new Binding("IsTableLayout")
                        {
                            Source = this.DataContext,
                            Mode = BindingMode.TwoWay,
                            Converter = new BoolToVisibilityConverter()
                        });
                        // Rows from ParseCells may be shorter than ColumnCount, and cells beyond a
                        // row's length stay empty.
                        if (j < parser.DataArray[i].Length)
                        {
                            // The markup tests run in this order, and the whole cell text, tags
                            // included, is handed on. Cells beyond the layout line's columns are
                            // centred.
                            if (parser.DataArray[i][j].StartsWith("[b]") && parser.DataArray[i][j].EndsWith("[/b]"))
                            {
                                //Bold text
                                AddTextBasedOnParsedString(parser.DataArray[i][j],i, j, "Text" , j < parser.ParsedCells.Length ? parser.ParsedCells[j].Alignment : TextAlignment.Center);
                            }
                            else if (parser.DataArray[i][j].Equals("[C]") || parser.DataArray[i][j].Equals("[c]") || parser.DataArray[i][j].Equals("[X]") || parser.DataArray[i][j].Equals("[x]"))
                            {
                                //Checkbox
                                AddTextBasedOnParsedString(parser.DataArray[i][j],i, j, "Checkbox" , j < parser.ParsedCells.Length ? parser.ParsedCells[j].Alignment : TextAlignment.Center);
                            }
                            else if (parser.DataArray[i][j].StartsWith("[radio]") && parser.DataArray[i][j].EndsWith("[/radio]"))
                            {
                                //Smaller radio bold text
                                AddTextBasedOnParsedString(parser.DataArray[i][j],i, j, "RadioButtonText" , j < parser.ParsedCells.Length ? parser.ParsedCells[j].Alignment : TextAlignment.Center);
                            }
                            else if (parser.DataArray[i][j].StartsWith("[trigger]") && parser.DataArray[i][j].EndsWith("[/trigger]"))
                            {
                                //Smaller bold text
                                AddTextBasedOnParsedString(parser.DataArray[i][j],i, j, "TriggerText" , j < parser.ParsedCells.Length ? parser.ParsedCells[j].Alignment : TextAlignment.Center);
                            }
                            else
                            {
                                // Unmarked text is shown unchanged. It is bold only in a header
                                // row 0 and takes the column's layout alignment when one exists.
                                TextBlock text = new TextBlock();
                                text.Text = parser.DataArray[i][j];
                                text.Margin = new Thickness(5);
                                text.Foreground = new SolidColorBrush(Colors.Black);
                                text.FontWeight = i == 0 && IsBold != false ? FontWeights.Bold : FontWeights.Normal;
                                text.VerticalAlignment = VerticalAlignment.Center;

                                TextBlock textElement = text;
                                if (j < parser.ParsedCells.Length)
                                {
                                    textElement.TextAlignment = parser.ParsedCells[j].Alignment;
                                }

                                textElement.SetBinding(TextBlock.FontFamilyProperty, new Binding("FontFamily")
                                {
                                    Source = this.DataContext,
                                    Mode = BindingMode.TwoWay
                                });
                                textElement.SetBinding(TextBlock.FontSizeProperty, new Binding("FontSize")
                                {
                                    Source = this.DataContext,
                                    Mode = BindingMode.TwoWay
                                });
                                _TableLayoutGrid.Children.Add(textElement);
                                Grid.SetRow(textElement, i);
                                Grid.SetColumn(textElement, j);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Creates the control for one marked cell and places it at the given row and column.
        /// controlType has to be one of the four names handled in the switch, because
        /// elementControl is used after it in every case.
        /// </summary>
        private void AddTextBasedOnParsedString(string text, int rowIndex, int columnIndex, string controlType , TextAlignment textAlignment)
        {
            //Buttons
            Control elementControl = null;

            HorizontalAlignment alignment;
            // Maps the text alignment to the control's HorizontalAlignment, so the control itself
            // is positioned within the cell. Justify and any other value fall back to Center.
            switch (textAlignment)
            {
                case TextAlignment.Left:
                    alignment = System.Windows.HorizontalAlignment.Left;
                    break;
                case TextAlignment.Center:
                    alignment = System.Windows.HorizontalAlignment.Center;
                    break;
                case TextAlignment.Right:
                    alignment = System.Windows.HorizontalAlignment.Right;
                    break;
                default:
                    alignment = System.Windows.HorizontalAlignment.Center;
                    break;
            }

            switch (controlType)
            {
                // Example: "[b]Yes[/b]" goes through HandleStringWithQuery, which drops only the
                // outermost first and last characters and adds slashes, giving "/ b]Yes[/b  /".
                case "Text":
                    //Bold text
                    Button textButton = new Button()
                    {
                        Style = Application.Current.Resources["CloseButtonStyle"] as Style,
                        Content = HandleStringWithQuery(text),
                        HorizontalAlignment = alignment
                    };
                    elementControl = textButton;
                    break;
                // No content is set. The text only decides the checked state after the switch.
                case "Checkbox":
                    //Checkboxes
                    CheckBox checkBox = new CheckBox()
                    {
                        Style = Application.Current.Resources["TextCheckBox"] as Style,
                        HorizontalAlignment = alignment
                    };
                    elementControl = checkBox;
                    break;
                // Content drops the first and last characters and appends " >", so
                // "[radio]On[/radio]" shows "radio]On[/radio >".
                case "RadioButtonText":
                    //Smaller radio bold text
                    Button textButtonRB = new Button()
                    {
                        Style = Application.Current.Resources["RadioButtonButton"] as Style,
                        Content = text.Remove(text.Length - 1, 1).Remove(0, 1) + " >",
                        HorizontalAlignment = alignment
                    };
                    elementControl = textButtonRB;
                    break;
                case "TriggerText":
                    // Splitting at '@' separates the display text from an optional link. Only the
                    // first two parts are used for a link.
                    string[] triggerTextArray = text.Split('@');
                    if (triggerTextArray.Length > 1)
                    {
                        // A link needs the second part to start with an http or https scheme and
                        // end with ApplicationConstants.LINK_CONTAINER_EOT. That last character is
                        // cut off for NavigateUri, and the first character of the first part is
                        // cut off for the visible text.
                        if (triggerTextArray[1].StartsWith("http://") || triggerTextArray[1].StartsWith("https://"))
                        {
                            if (triggerTextArray[1].EndsWith(ApplicationConstants.LINK_CONTAINER_EOT.ToString()))
                            {
                                HyperlinkButton button = new HyperlinkButton
                                {
                                    Style = Application.Current.Resources["HyperLinkButtonStyle"] as Style,
                                    Content = new TextBlock
                                    {
                                        Text = triggerTextArray[0].Substring(1, triggerTextArray[0].Length - 1),
                                        TextDecorations = TextDecorations.Underline,
                                        Foreground = new SolidColorBrush(Colors.Blue)
                                    },
                                    NavigateUri = new Uri(triggerTextArray[1].Substring(0, triggerTextArray[1].Length - 1)),
                                    HorizontalAlignment = alignment
                                };
                                elementControl = button;
                                // This break leaves the whole switch and skips the plain trigger
                                // button below.
                                break;
                            }
                        }
                        // Fallback when no link form matches: a TriggerTextButton that shows the
                        // full text without its first and last characters, followed by " >".
                        Button textButtonTR = new Button()
                        {
                            Style = Application.Current.Resources["TriggerTextButton"] as Style,
                            Content = text.Remove(text.Length - 1, 1).Remove(0, 1) + " >",
                            HorizontalAlignment = alignment
                        };
                        elementControl = textButtonTR;
                    }
                    else
                    {
                        // With no '@' the whole text is tested as a link. Here both the first and
                        // last characters are removed for NavigateUri, while the visible text
                        // keeps the last one; new Uri throws if what remains is not an absolute
                        // URI.
                        if (triggerTextArray[0].StartsWith("http://") || triggerTextArray[0].StartsWith("https://"))
                        {
                            if (triggerTextArray[0].EndsWith(ApplicationConstants.LINK_CONTAINER_EOT.ToString()))
                            {
                                HyperlinkButton button = new HyperlinkButton
                                {
                                    Style = Application.Current.Resources["HyperLinkButtonStyle"] as Style,
                                    Content = new TextBlock
                                    {
                                        Text = triggerTextArray[0].Substring(1, triggerTextArray[0].Length - 1),
                                        TextDecorations = TextDecorations.Underline,
                                        Foreground = new SolidColorBrush(Colors.Blue)
                                    },
                                    NavigateUri = new Uri(triggerTextArray[0].Substring(1, triggerTextArray[0].Length - 2)),
                                    HorizontalAlignment = alignment
                                };
                                elementControl = button;
                                break;
                            }
                        }
                        Button textButtonTR = new Button()
                        {
                            Style = Application.Current.Resources["TriggerTextButton"] as Style,
                            Content = text.Remove(text.Length - 1, 1).Remove(0, 1) + " >",
                            HorizontalAlignment = alignment
                        };
                        elementControl = textButtonTR;
                    }
                    break;
            }

            //Set checkbox state and font bindings
            if (elementControl is CheckBox)
            {
                // Only [X] and [x] check the box, while [C] and [c] leave it unchecked.
                if (text.Equals("[X]") || text.Equals("[x]"))
                {
                    (elementControl as CheckBox).IsChecked = true;
                }
            }
            // Font family and size follow the DataContext in the same way as plain text cells, so
            // markup controls and TextBlocks change font together.
            elementControl.SetBinding(Control.FontFamilyProperty, new Binding("FontFamily")
            {
                Source = this.DataContext,
                Mode = BindingMode.TwoWay
            });
            elementControl.SetBinding(Control.FontSizeProperty, new Binding("FontSize")
            {
                Source = this.DataContext,
                Mode = BindingMode.TwoWay
            });
            // Added after the row's rectangle and border, so the control is drawn above them.
            _TableLayoutGrid.Children.Add(elementControl);
            Grid.SetRow(elementControl, rowIndex);
            Grid.SetColumn(elementControl, columnIndex);
        }
        
        /// <summary>
        /// Wraps bracketed text in slashes after removing its outer brackets, so "[Yes]" becomes "/
        /// Yes  /". The lone string "[" gets its own result, and anything else is returned
        /// unchanged.
        /// </summary>
        private string HandleStringWithQuery(string value)
        {
            if (value.StartsWith("[") && value.EndsWith("]") && value.Length >= 2)
            {
                return "/ " + value.Remove(value.Length - 1, 1).Remove(0, 1) + "  /";
            }
            else if ((value.Length == 1) && value.StartsWith("["))
            {
                // The C# literal "\\" is one backslash, so the result is the five characters
                // /[\]/.
                return "/[\\]/";
            }
            else
            {
                return value;
            }
        }

        /// <summary>
        /// Removes start and end whitespaces from the string.
        /// </summary>
        private string GetStringWithoutWhitespaces(string text)
        {
            // Only the space character is removed, so tabs, line feeds and other whitespace stay.
            while (text.StartsWith(" "))
            {
                text = text.Remove(0, 1);
            }

            while (text.EndsWith(" "))
            {
                text = text.Remove(text.Length - 1, 1);
            }

            return text;
        }

        /// <summary>
        /// Replaces escapes (\,) with regular commas.
        /// </summary>
        private string ReplaceEscapeCharacters(string text)
        {
            // Runs per cell after ParsStringToArray has already split the row, so any delimiter it
            // produces stays inside that cell's text.
            return text.Replace(ApplicationConstants.ESCAPED_COLUMN_DELIMITER, ApplicationConstants.COLUMN_DELIMITER);
        }

        /// <summary>
        /// Parse string in format ",string,string,string(,)" where delimiter is ','
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private DataGridParser ParseCells(string value)
        {

            #region Method body

            // Lines are split on carriage return only. With CR LF input the line feed stays at the
            // start of each following line, and the space trimming does not remove it.
            string[] PlainRows = value.Split('\r');
            // Only the last line is trimmed here, so a layout line with surrounding spaces is
            // still recognised by its brackets.
            PlainRows[PlainRows.Length - 1] = GetStringWithoutWhitespaces(PlainRows[PlainRows.Length - 1]);

            DataGridParser parser = new DataGridParser();

            // Extract font width and alignment information in line. Check of grid is table layout type.
            if (PlainRows[PlainRows.Length - 1].StartsWith("[") && PlainRows[PlainRows.Length - 1].EndsWith("]"))
            {
                IsTableLayout = true;
                parser.RowCount = PlainRows.Length - 1;

                // Extract layout info
                string[] ColumnProperties = PlainRows[PlainRows.Length - 1].Remove(PlainRows[PlainRows.Length - 1].Length - 1, 1).Remove(0, 1).Split(',');
                // The layout line's brackets are removed and its entries are split on plain ','.
                // Each entry gets one RowElementProperties, and the entry count may differ from
                // the data's column count.
                parser.ParsedCells = new DataGridParser.RowElementProperties[ColumnProperties.Length];

                // Parse layout info
                for (int i = 0; i < ColumnProperties.Length; i++)
                {
                    ColumnProperties[i] = GetStringWithoutWhitespaces(ColumnProperties[i]);
                    
                    string evalChance;      //if necessary
                    try
                    {
                        // evalChance is the entry's last character. For an empty entry Substring
                        // throws, and the catch uses the empty string itself, which falls to the
                        // default case.
                        evalChance = ColumnProperties[i].Substring(ColumnProperties[i].Length - 1, 1);      //      l
                    }
                    catch
                    {
                        evalChance = ColumnProperties[i];
                    }
                    
                    // Trace of "[120l, 80, c]": "120l" gives left alignment and width 120. "80"
                    // hits the default case, giving left alignment and width 80. "c" is centred,
                    // and converting the empty remainder throws, so its width is NaN.
                    switch (evalChance)
                    {
                        case "l":
                        case "L":
                            //Left align
                            parser.ParsedCells[i].Alignment = TextAlignment.Left;
                            try
                            {
                                parser.ParsedCells[i].Width = Convert.ToDouble(ColumnProperties[i].Remove(ColumnProperties[i].Length - 1, 1));
                            }
                            catch
                            {
                                parser.ParsedCells[i].Width = Double.NaN;
                            }
                            break;
                        case "r":
                        case "R":
                            //Right align
                            parser.ParsedCells[i].Alignment = TextAlignment.Right;
                            try
                            {
                                parser.ParsedCells[i].Width = Convert.ToDouble(ColumnProperties[i].Remove(ColumnProperties[i].Length - 1, 1));
                            }
                            catch
                            {
                                parser.ParsedCells[i].Width = Double.NaN;
                            }
                            break;
                        case "c":
                        case "C":
                            //Center align
                            parser.ParsedCells[i].Alignment = TextAlignment.Center;
                            try
                            {
                                parser.ParsedCells[i].Width = Convert.ToDouble(ColumnProperties[i].Remove(ColumnProperties[i].Length - 1, 1));
                            }
                            catch
                            {
                                parser.ParsedCells[i].Width = Double.NaN;
                            }
                            break;
                        // Any other last character means there is no suffix, and the whole entry
                        // is the width. An entry such as "abc" gives NaN.
                        default:
                            //Default align          --> Left
                            parser.ParsedCells[i].Alignment = TextAlignment.Left;
                            try
                            {
                                parser.ParsedCells[i].Width = Convert.ToDouble(ColumnProperties[i]);
                            }
                            catch
                            {
                                parser.ParsedCells[i].Width = Double.NaN;
                            }
                            break;
                    }
                }
            }
            else
            {
                // Not table layout
                parser.RowCount = PlainRows.Length;

                // This count splits on every comma, escaped or not, and only sizes ParsedCells.
                // The ColumnCount used for the grid is computed from ParsStringToArray below.
                int ColumnCount = 0;
                foreach (string PlainRow in PlainRows)
                {
                    int tempColumnCount = PlainRow.Split(',').Length;
                    if (tempColumnCount > ColumnCount)
                    {
                        ColumnCount = tempColumnCount;
                    }
                }

                parser.ParsedCells = new DataGridParser.RowElementProperties[ColumnCount];

                for (int i = 0; i < parser.ParsedCells.Length; i++)
                {
                    // Without a layout line every column is left-aligned with a NaN width, so
                    // BuildDataGrid gives each column a MinWidth of 1 and clears IsTableLayout.
                    parser.ParsedCells[i].Alignment = TextAlignment.Left;
                    parser.ParsedCells[i].Width = Double.NaN;
                }
            }

            parser.DataArray = new string[parser.RowCount][];

            //Row loop
            for (int i = 0; i < parser.RowCount; i++)
            {
                // Each data line is split into cells by the shared StringParser. Rows can end up
                // with different lengths, and ColumnCount becomes the longest one.
                string[] ParsedRow = TeldeRex.Converters.ConverterHelper.StringParser.ParsStringToArray(PlainRows[i], ApplicationConstants.COLUMN_DELIMITER);
                parser.DataArray[i] = new string[ParsedRow.Length];
                if (parser.ColumnCount < ParsedRow.Length)
                {
                    parser.ColumnCount = ParsedRow.Length;
                }

                //Column loop
                for (int j = 0; j < ParsedRow.Length; j++)
                {
                    // Each cell is stripped of leading and trailing spaces before escaped
                    // delimiters are replaced.
                    string cell = ParsedRow[j];
                    //Remove whitespaces
                    cell = GetStringWithoutWhitespaces(cell);

                    // Store finalized text with modified line ends but without DataGridView notations
                    parser.DataArray[i][j] = ReplaceEscapeCharacters(cell);
                }
            }
            
            return parser;

            #endregion
        }


        #region Inner Types

        /// <summary>
        /// Result of ParseCells: a jagged cell matrix, the data row count without the layout line,
        /// the widest row's length, and each column's width and alignment. As a struct it is
        /// returned by value, but its arrays are shared references, so BuildDataGrid's edit of
        /// DataArray[0][0] changes the parsed data.
        /// </summary>
        private struct DataGridParser
        {
            public string[][] DataArray;
            public int RowCount;
            public int ColumnCount;
            public RowElementProperties[] ParsedCells;
                
            public struct RowElementProperties
            {
                /// <summary>
                /// NaN means there is no usable width. BuildDataGrid then gives the column a
                /// MinWidth of 1 and leaves its default width.
                /// </summary>
                public double Width;
                public TextAlignment Alignment;
            }
        }

        #endregion
    }

    #endregion
}
