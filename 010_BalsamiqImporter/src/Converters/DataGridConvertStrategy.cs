/*
 * Converts a data grid mockup element. It sets a default font size of 13, then applies the size,
 * border style, grid lines and cell text. The cell text is stored mostly as decoded, except that
 * the column width list in braces is turned from percentages into pixel widths based on the
 * control's Width.
 */
using System;
using System.Linq;
using TeldeRex.ObjectModel;
using System.Windows.Browser;
using System.Xml.Linq;

namespace Balsamiq.Importer.Converters
{
    [BalsamiqControl(@"com.balsamiq.mockups::DataGrid")]
    public class DataGridConvertStrategy : BaseConvertStrategy<DataGrid>
    {
        public override TeldeRex.ObjectModel.Base.BaseElement Generate(XElement element)
        {
            var dataGrid = base.Generate(element) as DataGrid;
            if (dataGrid == null)
            {
                return null;
            }

            dataGrid.FontSize = 13;

            SetFontSize(dataGrid);
            SetBorder(dataGrid);
            SetGridLines(dataGrid);
            SetText(dataGrid);
            return dataGrid;
        }

        /// <summary>
        /// ShowGridLines is true only when both "vLine" and "hLine" read as true; one line type
        /// alone does not turn grid lines on.
        /// </summary>
        private void SetGridLines(DataGrid dataGrid)
        {
            bool vLine;
            ControlInfo.TryGetProperty("vLine", out vLine);

            bool hLine;
            ControlInfo.TryGetProperty("hLine", out hLine);

            dataGrid.ShowGridLines = hLine && vLine;
        }

        private void SetFontSize(DataGrid dataGrid)
        {
            int size;
            // This replaces the default of 13 set in Generate only when "size" reads as an int.
            if (ControlInfo.TryGetProperty("size", out size))
            {
                dataGrid.FontSize = size;
            }
        }

        private void SetBorder(DataGrid dataGrid)
        {
            var border = ControlInfo.GetProperty("borderStyle");

            if (border == null)
            {
                return;
            }

            // Only "square" and "none" change ShowBorder; any other value keeps the control's
            // default.
            switch (border)
            {
                case "square":
                    dataGrid.ShowBorder = true;
                    break;
                case "none":
                    dataGrid.ShowBorder = false;
                    break;
            }
        }

        protected override void SetText(DataGrid control)
        {
            string propertyText = ControlInfo.GetProperty("text");
            if (propertyText != null)
            {
                // Line breaks are stored as '\r' in Cells.
                var decodeText = HttpUtility.UrlDecode(propertyText).Replace('\n', '\r');
                // Only the text between the last "{" and the last "}" is treated as column widths.
                // If "}" comes before "{", no column widths are read.
                var indexOfOpen = decodeText.LastIndexOf("{", StringComparison.OrdinalIgnoreCase);
                var indexOfClosed = decodeText.LastIndexOf("}", StringComparison.OrdinalIgnoreCase);

                // Requires both braces and "}" coming after "{". Otherwise the text is stored with
                // only its line breaks changed.
                if (indexOfOpen != -1 && indexOfClosed > indexOfOpen)
                {
                    var substring = decodeText.Substring(indexOfOpen + 1, indexOfClosed - indexOfOpen - 1);
                    var splitted = substring.Split(new[] {','}, StringSplitOptions.RemoveEmptyEntries);
                    for (int index = 0; index < splitted.Length; index++)
                    {
                        string item = splitted[index];
                        string result = item;
                        int percentage;

                        // A plain number is taken as a percentage of Width. With Width 200, "50"
                        // gives 0.5 × 200 = 100, so the entry becomes "100". A result of 0 becomes
                        // an empty entry.
                        if (int.TryParse(item, out percentage))
                        {
                            var floatPercentage = percentage/100f;
                            int width = (int) (control.Width*floatPercentage);
                            result = width != 0 ? width.ToString() : string.Empty;
                        }
                        else if (item.Length >= 2 && int.TryParse(item.Remove(item.Length - 1), out percentage))
                        {
                            var floatPercentage = percentage/100f;
                            int width = (int) (control.Width*floatPercentage);
                            result = (width != 0 ? width.ToString() : string.Empty) + item.Last();
                        }
                        splitted[index] = result;
                    }

                    // The converted entries are joined with commas and substituted for the
                    // original bracket contents, so "{50,25R}" with Width 200 becomes "{100,50R}".
                    var joined = string.Join(",", splitted);
                    decodeText = decodeText.Replace(substring, joined);
                }

                control.Cells = decodeText;
            }
        }
    }
}
