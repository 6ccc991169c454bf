/*
 * Describes a data grid element for desktop and web projects, holding its column text as one
 * pipe-separated string plus a font size and three display flags. Each setter stores the new value
 * only when it differs from the old one. It then calls the inherited OnPropertyChanged with the
 * property name, the new value and the previous value, so listeners see both sides of the change.
 * The constructor sets five columns, font size 13, and turns ShowBorder and DifferentLines on;
 * ShowGridLines is left off by the bool default.
 */
using System.Runtime.Serialization;
using TeldeRex.ObjectModel.Attributes;
using TeldeRex.ObjectModel.Base;

namespace TeldeRex.ObjectModel
{
    /// <summary>
    /// DataGrid
    /// </summary>
    [ProjectType(ProjectFilterType.Desktop | ProjectFilterType.Web)]
    [DataContract]
    [PropertyTemplate]
    public class DataGrid : BaseElement
    {
        private string cells;
        private int mFontSize;
        private bool showBorder;
        private bool showGridLines;
        private bool differentLines;

        public DataGrid()
            : base()
        {
            this.cells = "INSCRIPTION|COURS|SESSION|HORAIRE|PROFESSEUR";
            this.mFontSize = 13;
            this.showBorder = true;
            this.differentLines = true;
            MultiLine = true;
        }
        
        /// <summary>
        /// Gets or sets the cells of the grid.
        /// </summary>
        /// <value>The cells of the grid.</value>
        [DataMember(EmitDefaultValue = false, Name = "cells")]
        public string Cells
        {
            get { return cells; }
            set
            {
                // A null current value always counts as a change, so assigning null to a null
                // Cells still raises a notification; otherwise string Equals decides.
                if (cells == null || !cells.Equals(value))
                {
                    // checkSum keeps the previous value so it can be passed to OnPropertyChanged
                    // after the field is overwritten.
                    var checkSum = cells;
                    cells = value;
                    OnPropertyChanged("Cells", cells, checkSum);
                }
            }
        }

        [Browsable(true, Order = 6)]
        [DataMember(EmitDefaultValue = false, Name = "fsz")]
        public int FontSize
        {
            get { return mFontSize; }
            set
            {
                if (mFontSize != value)
                {
                    var checkSum = mFontSize;
                    mFontSize = value;
                    OnPropertyChanged("FontSize", value, checkSum);
                    // A second notification, carrying only the name BlockHeight, tells listeners
                    // bound to that name to re-read it whenever the font size changes.
                    OnPropertyChanged("BlockHeight");
                }
            }
        }

        [Browsable(true, Order = 19)]
        [DataMember(EmitDefaultValue = false, Name = "showborder")]
        public bool ShowBorder
        {
            get { return showBorder; }
            set
            {
                if (showBorder != value)
                {
                    bool checkSum = showBorder;
                    showBorder = value;
                    OnPropertyChanged("ShowBorder", value, checkSum);
                }
            }
        }

        [DataMember(EmitDefaultValue = false, Name = "sgl")]
        [Browsable(true, Order = 19)]
        public bool ShowGridLines
        {
            get { return showGridLines; }
            set
            {
                if (showGridLines != value)
                {
                    bool checkSum = showGridLines;
                    showGridLines = value;
                    OnPropertyChanged("ShowGridLines", value, checkSum);
                }
            }
        }

        [DataMember(EmitDefaultValue = false, Name = "dl")]
        [Browsable(true, Order = 15)]
        public bool DifferentLines
        {
            get { return differentLines; }
            set
            {
                if (differentLines != value)
                {
                    bool checkSum = differentLines;
                    differentLines = value;
                    OnPropertyChanged("DifferentLines", value, checkSum);
                }
            }
        }
    }
}
