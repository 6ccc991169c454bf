/*
 * Holds the common serializable state of canvas elements: size, position, identity, font, lock,
 * selection and edit state, with changes reported through Model's PropertyChanged event. One size
 * is kept in three places (Width, Height and ElementSize), so each of those setters updates the
 * others and raises events for them. Position and PositionForPropertyGrid share one stored
 * position, and each raises both names. The KnownType list lets data contract serialization read
 * and write the listed derived types wherever a BaseElement is expected.
 */
using System;
using System.Collections.Generic;
using TeldeRex.ObjectModel.Attributes;
using System.Windows;
using System.Runtime.Serialization;

namespace TeldeRex.ObjectModel
{
    // Short DataMember names keep the serialized form compact, and EmitDefaultValue=false leaves
    // out members at their type default, such as a false IsLocked or a null Name.
    [DataContract]
    [KnownType(typeof(Android))]
    [KnownType(typeof(IPad))]
    [KnownType(typeof(BlackBerry))]
    [KnownType(typeof(Group))]
    [KnownType(typeof(FeedBack))]
    [KnownType(typeof(WindowsPhone))]
    [KnownType(typeof(VideoPlayer))]
    [KnownType(typeof(RadioMenu))]
    [KnownType(typeof(ImageViewer))]
    [KnownType(typeof(AndroidPanel))]
    [KnownType(typeof(ItemList))]
    [KnownType(typeof(VerticalNumericStepper))]
    [KnownType(typeof(WindowsPhonePivotPanel))]
    [KnownType(typeof(IPhonePicker))]
    [KnownType(typeof(RedX))]
    [KnownType(typeof(Accordion))]
    [KnownType(typeof(DataGrid))]
    [KnownType(typeof(TreeView))]
    [KnownType(typeof(HorizontalCurlyBrace))]
    [KnownType(typeof(GeometricShape))]
    [KnownType(typeof(Arrow))]
    [KnownType(typeof(IPhone))]
    [KnownType(typeof(ScratchOut))]
    [KnownType(typeof(Callout))]
    [KnownType(typeof(StickyNote))]
    [KnownType(typeof(AndroidPivotPanel))]
    [KnownType(typeof(BarChart))]
    [KnownType(typeof(BrowserWindow))]
    [KnownType(typeof(ColumnChart))]
    [KnownType(typeof(MobileSearch))]
    [KnownType(typeof(Project))]
    [KnownType(typeof(ButtonBase))]
    [KnownType(typeof(FormattingToolBar))]
    [KnownType(typeof(LineChart))]
    [KnownType(typeof(PieChart))]
    [KnownType(typeof(Schedule))]
    [KnownType(typeof(Gantt))]
    [KnownType(typeof(LinkLabel))]
    [KnownType(typeof(Label))]
    [KnownType(typeof(IPadUnlocker))]
    [KnownType(typeof(IPadSearch))]
    [KnownType(typeof(IPadArrowItemList))]
    [KnownType(typeof(IPadTimePanel))]
    [KnownType(typeof(IPadHeader))]
    [KnownType(typeof(IPadOptionMenu))]
    [KnownType(typeof(IPadAdressBar))]
    [KnownType(typeof(ToolTip))]
    [KnownType(typeof(AndroidContextMenu))]
    [KnownType(typeof(Screen))]
    [KnownType(typeof(IPadRecentMenu))]
    [KnownType(typeof(WindowsPhonePanoramaPanel))]
    [KnownType(typeof(IPadMenu))]
    [KnownType(typeof(VerticalRule))]
    [KnownType(typeof(VerticalScrollBar))]
    [KnownType(typeof(VerticalSplitter))]
    [KnownType(typeof(HorizontalSplitter))]
    [KnownType(typeof(MenuBar))]
    [KnownType(typeof(HorizontalRule))]
    [KnownType(typeof(HorizontalScrollBar))]
    [KnownType(typeof(Button))]
    [KnownType(typeof(CheckBox))]
    [KnownType(typeof(CheckBoxGroup))]
    [KnownType(typeof(CanvasPanel))]
    [KnownType(typeof(LinkBar))]
    [KnownType(typeof(Image))]
    [KnownType(typeof(Breadcrumbs))]
    [KnownType(typeof(StreetMap))]
    [KnownType(typeof(Clock))]
    [KnownType(typeof(DigitalClock))]
    [KnownType(typeof(PlayBack))]
    [KnownType(typeof(VerticalCurlyBrace))]
    [KnownType(typeof(Wizard))]
    [KnownType(typeof(MapNavigator))]
    [KnownType(typeof(VolumeSlider))]
    [KnownType(typeof(ButtonBar))]
    [KnownType(typeof(Container))]
    [KnownType(typeof(HelpButton))]
    [KnownType(typeof(PhoneNumber))]
    [KnownType(typeof(RatingControl))]
    [KnownType(typeof(ColorPicker))]
    [KnownType(typeof(TextArea))]
    [KnownType(typeof(WebCamera))]
    [KnownType(typeof(TextInput))]
    [KnownType(typeof(OnOffSwitch))]
    [KnownType(typeof(MultiLineButton))]
    [KnownType(typeof(DatePicker))]
    [KnownType(typeof(PointyButton))]
    [KnownType(typeof(ModalScreen))]
    [KnownType(typeof(ParagraphOfText))]
    [KnownType(typeof(ProgressBar))]
    [KnownType(typeof(Calendar))]
    [KnownType(typeof(Search))]
    [KnownType(typeof(TagCloud))]
    [KnownType(typeof(AlertBox))]
    [KnownType(typeof(TabControl))]
    [KnownType(typeof(Window))]
    [KnownType(typeof(TabItem))]
    [KnownType(typeof(GroupBox))]
    [KnownType(typeof(RadioButton))]
    [KnownType(typeof(RadioButtonGroup))]
    [KnownType(typeof(NumericStepper))]
    [KnownType(typeof(ComboBox))]
    [KnownType(typeof(HorizontalSlider))]
    [KnownType(typeof(IPhoneKeyBoard))]
    [KnownType(typeof(VerticalSlider))]
    [KnownType(typeof(CoverFlow))]
    [KnownType(typeof(IconAndText))]
    [KnownType(typeof(Icon))]
    public class BaseElement : Model
    {
        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="TeldeRex.ObjectModel.BaseElement"/> class.
        /// </summary>
        public BaseElement() : base()
        {
            // NaN marks a dimension as unset, and AutoSize returns an element to this state.
            _width = double.NaN;
            _height = double.NaN;
            _elementSize = new Size(double.NaN, double.NaN);
            _fontFamily = DefaultFontFamily;
            _isEditing = Visibility.Collapsed;
            _zIndex = -1;
            // Each new element gets a fresh GUID string as its ID, and Clone copies it unchanged.
            this.ID = Guid.NewGuid().ToString();


        }
        #endregion

        #region Properties

        [DataMember(EmitDefaultValue = false, Name = "ct")]
        public string ControlType
        {
            get { return _controlType; }
            set { _controlType = value; }
        }
        [DataMember(EmitDefaultValue = false, Name = "l")]
        public bool IsLocked
        {
            get { return _locked; }
            // Raises the event with new and old values on every set, even when the value is the
            // same.
            set { bool oldValue = _locked; _locked = value; OnPropertyChanged("IsLocked", value, oldValue); }
        }
        [DataMember(EmitDefaultValue=false,Name="ml")]
        public bool MultiLine
        {
            get { return _multiline; }
            set { _multiline = value; }
        }

        [DataMember(EmitDefaultValue = false, Name = "w")]
        public Double Width
        {
            get { return _width; }
            set
            {
                // NaN compares unequal to itself, so NaN to NaN passes this test, and the next
                // check keeps that case from raising events. Example: setting NaN to 120 stores
                // 120, makes ElementSize (120, old height) and raises Width and then ElementSize.
                if (_width != value)
                {
                    if (!(Double.IsNaN(_width) && Double.IsNaN(value)))
                    {
                        _width = value;
                        _elementSize = new Size( _width, _elementSize.Height);
                        OnPropertyChanged("Width");
                        OnPropertyChanged("ElementSize");
                    }
                }
            }
        }
        [DataMember(EmitDefaultValue = false, Name = "h")]
        public Double Height
        {
            get { return _height; }
            set
            {
                // Same NaN handling as Width; here the stored width in ElementSize is kept.
                if (_height != value)
                {
                    if (!(Double.IsNaN(_height) && Double.IsNaN(value)))
                    {
                        _height = value;
                        _elementSize = new Size(_elementSize.Width, _height);
                        OnPropertyChanged("Height");
                        OnPropertyChanged("ElementSize");
                    }
                }
            }
        }

        [DataMember(EmitDefaultValue = false, Name = "es")]
        [Browsable(true, Order = 1)]
        public Size ElementSize
        {
            get { return _elementSize; }
            set
            {
                // Rounding happens before the comparison, so 100.4 and 100 count as the same size.
                value.Width = Math.Round(value.Width);
                value.Height = Math.Round(value.Height);
                if (_elementSize != value)
                {
                    // Skips only the case where the old and new sizes are both fully NaN.
                    if (!(Double.IsNaN(_elementSize.Height) && Double.IsNaN(_elementSize.Width) && (Double.IsNaN(value.Height)) && Double.IsNaN(value.Width)))
                    {
                        _elementSize = value;
                        bool sizeChanged = false;
                        // _elementSize already holds value here, so this passes only when the new
                        // height is a number; a NaN height leaves _height as it was.
                        if (!Double.IsNaN(_elementSize.Height) || !Double.IsNaN(value.Height))
                        {
                            // Writes _height directly rather than through Height, so the Height
                            // setter does not run again, and the event carries the old and new
                            // values.
                            if (this.Height != value.Height) { var oldHeight = _height; _height = value.Height; OnPropertyChanged("Height", _height, oldHeight); sizeChanged = true; }
                        }
                        if (!Double.IsNaN(_elementSize.Width) || !Double.IsNaN(value.Width))
                        {
                            if (this.Width != value.Width) { var oldWidth = _width; _width = value.Width; OnPropertyChanged("Width", _width, oldWidth); sizeChanged = true; }

                        }
                        // ElementSize is raised only if Width or Height actually changed. Example:
                        // from NaN by NaN, setting (100.4, 50.6) stores (100, 51) and raises
                        // Height, Width, then ElementSize. Setting (NaN, 60) afterwards stores
                        // that size and raises Height and ElementSize, while Width stays 100.
                        if (sizeChanged)
                            OnPropertyChanged("ElementSize");
                    }
                }
            }
        }
        [DataMember(EmitDefaultValue = false, Name = "pos")]
        public Position  Position
        {
            get { return _position; }
            set
            {
                // Rounds to whole units and clamps negatives to zero, so no element sits left of
                // or above the origin. Example: (-3.6, 12.5) becomes (0, 12), because Math.Round
                // rounds halves to even.
                value.X = Math.Round(value.X);
                value.Y = Math.Round(value.Y);

                if (value.X < 0)
                    value.X = 0;

                if (value.Y < 0)
                    value.Y = 0;

                // Casting to object makes this a reference comparison, so a different Position
                // with the same X and Y still counts as a change.
                if (((object)_position) != ((object)value))
                {
                    _position = value;
                    // Both names are raised because PositionForPropertyGrid reads the same field.
                    OnPropertyChanged("Position");
                    OnPropertyChanged("PositionForPropertyGrid");
                }
            }
        }

        //Create a new property for property grid binding to propely update the X and Y Values in proeprty grid,
      [Browsable(true, Order = 2)]
        public Position PositionForPropertyGrid
        {
            get { return _position; }
            set
            {
                // Rounded and clamped as in Position, and a Position change event is raised too.
                value.X = Math.Round(value.X);
                value.Y = Math.Round(value.Y);

                if (value.X < 0)
                    value.X = 0;

                if (value.Y < 0)
                    value.Y = 0;

                if (((object)_position) != ((object)value))
                {
                    Position oldValue = _position;
                    _position = value;
                    OnPropertyChanged("Position");
                    // Unlike Position, this setter raises its own name with the new and old
                    // values.
                    OnPropertyChanged("PositionForPropertyGrid", value, oldValue);
                }
            }
        }
      
        [Browsable(true, Order = 10)]
        public bool AutoSize
        {
            // Always reports true, and the setter ignores the value, so assigning false also
            // resets the size.
            get { return true; }
            set {
                // Going through the Width and Height setters brings ElementSize back to NaN by NaN
                // and raises their events; a dimension that is already NaN raises nothing.
                this.Width = double.NaN;
                this.Height = double.NaN;
            }
        }
        [DataMember(EmitDefaultValue = false, Name = "id")]
        public string ID
        {
            get { return _id; }
            set { _id = value; }
        }
        [DataMember(EmitDefaultValue = false, Name = "lid")]
        public string LinkID
        {
            get { return _linkID; }
            set { _linkID = value; }
        }
        [DataMember(EmitDefaultValue = false, Name = "n")]
        public string Name
        {
            get { return _name; }
            set
            {
                // String comparison is by value, so the event fires only on a real change, and
                // null to null raises nothing.
                if (_name != value)
                {
                    string oldValue = _name;
                    _name = value;
                    OnPropertyChanged("Name", value, oldValue);
                }
            }
        }

        [DataMember(EmitDefaultValue = false, Name = "p")]
        public Dictionary<string, Object> Properties
        {
            // Starts null, raises no change event, and is shared with any clone.
            get { return _properties; }
            set { _properties = value; }
        }

        [DataMember(EmitDefaultValue = false, Name = "ff")]
        public string FontFamily
        {
            get { return _fontFamily; }
            set
            {
                if (_fontFamily != value)
                {
                    string oldValue = _fontFamily;
                    _fontFamily = value;
                    OnPropertyChanged("FontFamily", value, oldValue);
                }
            }
        }
        
       

        /// <summary>
        /// Not a data member, so selection is never serialized; the event carries no old or new
        /// values.
        /// </summary>
        public bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                if (_isSelected != value)
                {
                    _isSelected = value;
                    OnPropertyChanged("IsSelected");

                }
            }
        }

        /// <summary>
        /// Edit state is stored as a Visibility, starts Collapsed, and is serialized under "ie".
        /// </summary>
        [DataMember(EmitDefaultValue = false, Name = "ie")]
        public Visibility IsEditing
        {
            get { return _isEditing; }
            set
            {
                if (_isEditing != value)
                {
                    Visibility oldValue = _isEditing;
                    _isEditing = value;
                    OnPropertyChanged("IsEditing", value, oldValue);
                }
            }
        }

        #endregion

        #region Methods
        public virtual BaseElement Clone()
        {
            // MemberwiseClone copies fields shallowly. The clone keeps the same ID, shares the
            // Properties dictionary, and also copies Model's PropertyChanged delegate, so it
            // notifies the same subscribers. Derived types can override this to copy more.
            BaseElement be = this.MemberwiseClone() as BaseElement;

            return be;
        }
        #endregion

        #region Fields
        /// <summary>
        /// The constructor gives every new element this font.
        /// </summary>
        public const string DefaultFontFamily = "Comic Sans MS";

        private Double _width;
        private Double _height;
        private Size _elementSize;
        private Position _position;

        private bool _locked = false;
        string _name;
        private bool _isSelected = false;
        private string _fontFamily;
        private Visibility _isEditing;
        private int _zIndex;
        private string _controlType;
        private string _id;
        private string _linkID;
        bool _multiline;
        private Dictionary<string, Object> _properties;
        #endregion
        /// <summary>
        /// Starts at -1 from the constructor, so it is serialized unless set to 0. Setting it
        /// raises no change event.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Name = "zindex")]
        public int ZIndex
        {
            get { return _zIndex; }
            set { this._zIndex = value;
         
            }
        }
    }

}
