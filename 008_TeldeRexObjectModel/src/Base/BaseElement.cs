/*
 * Base model for every placed element. It holds size, position, name, font, z-order and lock or
 * collaboration state, and reports changes through Model's OnPropertyChanged, some setters with
 * just the name and some with new and old values. Width, Height and ElementSize share state: each
 * setter keeps _width, _height and _elementSize in step, and NaN in a dimension means no explicit
 * size. Position and PositionForPropertyGrid both round and clamp into the one _position field.
 * IsSelected, AutoSize and PositionForPropertyGrid are not data members, so they are not
 * serialized.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Windows;
using TeldeRex.ObjectModel.Attributes;
using TeldeRex.ObjectModel.Big;
using TeldeRex.ObjectModel.Metro;
using TeldeRex.ObjectModel.Mobile;
using TeldeRex.ObjectModel.ProjectEnums;

namespace TeldeRex.ObjectModel.Base
{
    // DataContractSerializer resolves a derived type held in a BaseElement-typed member only if
    // that type is listed here, so any new element type that can appear in such a member must be
    // added.
    [KnownType(typeof (Image)),
     KnownType(typeof (LinkBar)),
     KnownType(typeof (VerticalSplitter)),
     KnownType(typeof (Button)),
     KnownType(typeof (CanvasPanel)),
     KnownType(typeof (Breadcrumbs)),
     KnownType(typeof (VerticalScrollBar)),
     KnownType(typeof (HorizontalRule)),
     KnownType(typeof (MenuBar)),
     KnownType(typeof (Container)),
     KnownType(typeof (VerticalRule)),
     KnownType(typeof (HorizontalSplitter)),
     KnownType(typeof (HorizontalScrollBar)),
     KnownType(typeof (CoverFlow)),
     KnownType(typeof (TabItem)),
     KnownType(typeof (Window)),
     KnownType(typeof (VerticalSlider)),
     KnownType(typeof (IconAndText)),
     KnownType(typeof (Icon)),
     KnownType(typeof (TabControl)),
     KnownType(typeof (RadioButton)),
     KnownType(typeof (CheckBoxGroup)),
     KnownType(typeof (CheckBox)),
     KnownType(typeof (GroupBox)),
     KnownType(typeof (NumericStepper)),
     KnownType(typeof (RadioButtonGroup)),
     KnownType(typeof (ButtonBar)),
     KnownType(typeof (Label)),
     KnownType(typeof (LinkLabel)),
     KnownType(typeof (Gantt)),
     KnownType(typeof (Schedule)),
     KnownType(typeof (PieChart)),
     KnownType(typeof (LineChart)),
     KnownType(typeof (FormattingToolBar)),
     KnownType(typeof (ButtonBase)),
     KnownType(typeof (Project)),
     KnownType(typeof (IPadArrowItemList)),
     KnownType(typeof (ColumnChart)),
     KnownType(typeof (BrowserWindow)),
     KnownType(typeof (BarChart)),
     KnownType(typeof (IPhonePicker)),
     KnownType(typeof (MetroListBox)),
     KnownType(typeof (DigitalClock)),
     KnownType(typeof (Screen)),
     KnownType(typeof (DataGrid)),
     KnownType(typeof (TreeView)),
     KnownType(typeof (Clock)),
     KnownType(typeof (Wizard)),
     KnownType(typeof (WebCamera)),
     KnownType(typeof (VideoPlayer)),
     KnownType(typeof (StreetMap)),
     KnownType(typeof (PlayBack)),
     KnownType(typeof (MapNavigator)),
     KnownType(typeof (AndroidPanel)),
     KnownType(typeof (ImageViewer)),
     KnownType(typeof (RadioMenu)),
     KnownType(typeof (AndroidPivotPanel)),
     KnownType(typeof (IPadOptionMenu)),
     KnownType(typeof (IPadHeader)),
     KnownType(typeof (IPadTimePanel)),
     KnownType(typeof (WindowsPhonePivotPanel)),
     KnownType(typeof (IPad)),
     KnownType(typeof (Android)),
     KnownType(typeof (WindowsPhone)),
     KnownType(typeof (BlackBerry)),
     KnownType(typeof (VerticalNumericStepper)),
     KnownType(typeof (ItemList)),
     KnownType(typeof (MobileSearch)),
     KnownType(typeof (IPadUnlocker)),
     KnownType(typeof (MetroAppToolBar)),
     KnownType(typeof (MetroCheckBox)),
     KnownType(typeof (AndroidContextMenu)),
     KnownType(typeof (ContextMenu)),
     KnownType(typeof (CharmsBarClock)),
     KnownType(typeof (WindowsTablet)),
     KnownType(typeof (RatingControl)),
     KnownType(typeof (PhoneNumber)),
     KnownType(typeof (IPadRecentMenu)),
     KnownType(typeof (IPadAdressBar)),
     KnownType(typeof (IPadSearch)),
     KnownType(typeof(WindowsPhonePanoramaPanel)),
     DataContract,
     KnownType(typeof(SiteMap)),
     KnownType(typeof (FeedBack)),
     KnownType(typeof (IPadMenu)),
     KnownType(typeof (Search)),
     KnownType(typeof (HorizontalSlider)),
     KnownType(typeof (IPhoneKeyBoard)),
     KnownType(typeof (TagCloud)),
     KnownType(typeof (ModalScreen)),
     KnownType(typeof (Calendar)),
     KnownType(typeof (AlertBox)),
     KnownType(typeof (ComboBox)),
     KnownType(typeof (TextInput)),
     KnownType(typeof (ToolTip)),
     KnownType(typeof (TextArea)),
     KnownType(typeof (OnOffSwitch)),
     KnownType(typeof (MultiLineButton)),
     KnownType(typeof (DatePicker)),
     KnownType(typeof (PointyButton)),
     KnownType(typeof (ParagraphOfText)),
     KnownType(typeof (StickyNote)),
     KnownType(typeof (Callout)),
     KnownType(typeof (ScratchOut)),
     KnownType(typeof (GeometricShape)),
     KnownType(typeof (Group)),
     KnownType(typeof (IPhone)),
     KnownType(typeof (Arrow)),
     KnownType(typeof (HorizontalCurlyBrace)),
     KnownType(typeof (HelpButton)),
     KnownType(typeof (ProgressBar)),
     KnownType(typeof (Accordion)),
     KnownType(typeof (VolumeSlider)),
     KnownType(typeof (VerticalCurlyBrace)),
     KnownType(typeof (ColorPicker)),
     KnownType(typeof (RedX))]
    public abstract class BaseElement : Model
    {
        // The serializer does not run this constructor when reading data, so these defaults apply
        // only to objects created in code; a loaded element takes each member from the data, or
        // the type default where that member was left out.
        protected BaseElement()
        {
            // NaN width and height mean the element has no explicit size; AutoSize returns it to
            // this state.
            _width = double.NaN;
            _height = double.NaN;
            _elementSize = new Size(double.NaN, double.NaN);
            _zoomValue = 1.0;
            _lockerName = string.Empty;
            _control = -1;
            _isEditing = Visibility.Collapsed;
            _fontFamily = BaseElement.DEFAULT_FONT_FAMILY;
            // Each instance created in code gets a fresh GUID string; Clone copies it, so a clone
            // keeps the original's ID until it is reassigned.
            ID = Guid.NewGuid().ToString();
        }

        public const String DEFAULT_FONT_FAMILY = "Comic Sans MS";

        // EmitDefaultValue = false leaves a member out of the data when it holds its type default
        // (null, 0, false); the short Name is the key in the data, so changing it means data
        // written earlier no longer maps to this member.
        [DataMember(EmitDefaultValue = false, Name = "lckrnm")]
        public String LockerName
        {
            get { return _lockerName; }
            set
            {
                if (_lockerName != value)
                {
                    _lockerName = value;
                    this.OnPropertyChanged("LockerName");
                }
            }
        }

        [DataMember(EmitDefaultValue = false, Name = "lckrclr")]
        public Int32? LockerColor
        {
            get { return _lockerColor; }
            set
            {
                if (_lockerColor != value)
                {
                    _lockerColor = value;
                    this.OnPropertyChanged("LockerColor");
                }
            }
        }

        // Unlike LockerName and LockerColor, there is no equality check here, so assigning the
        // current value still raises CollabLockedBy with old and new values.
        [DataMember(EmitDefaultValue = false, Name = "cllblckdb")]
        public Guid? CollabLockedBy
        {
            get { return _collabLockedBy; }
            set
            {
                var oldValue = _collabLockedBy;
                this._collabLockedBy = value;
                this.OnPropertyChanged("CollabLockedBy", value, oldValue);
            }
        }

        // ControlType, like MultiLine, ID, LinkID and Properties, is a plain auto property, so
        // setting it raises no notification.
        [DataMember(EmitDefaultValue = false, Name = "ct")]
        public String ControlType { get; set; }

        // As with CollabLockedBy, every assignment raises IsLocked, even one that leaves the value
        // unchanged.
        [DataMember(EmitDefaultValue = false, Name = "l")]
        public Boolean IsLocked
        {
            get { return _isLocked; }
            set
            {
                var oldValue = _isLocked;
                this._isLocked = value;
                this.OnPropertyChanged("IsLocked", value, oldValue);
            }
        }

        [DataMember(EmitDefaultValue = false, Name = "strtdt")]
        public DateTime? StartEdit
        {
            get { return this._startEdit; }
            set
            {
                if (_startEdit != value)
                {
                    _startEdit = value;
                    this.OnPropertyChanged("StartEdit");
                }
            }
        }

        [DataMember(EmitDefaultValue = false, Name = "scrzvl")]
        public Double ZoomValue
        {
            get { return _zoomValue; }
            set
            {
                if (_zoomValue != value)
                {
                    _zoomValue = value;
                    this.OnPropertyChanged("ZoomValue");
                }
            }
        }

        [DataMember(EmitDefaultValue = false, Name = "ml")]
        public Boolean MultiLine { get; set; }

        // Values are stored as given, without the rounding ElementSize applies; each real change
        // also updates the width half of _elementSize and raises both Width and
        // WidthForPropertyGrid.
        [DataMember(EmitDefaultValue = false, Name = "w")]
        public virtual Double Width
        {
            get { return _width; }
            set
            {
                if (_width != value && value != double.NaN)
                {
                    // This drops only NaN assigned over NaN, which the != test above lets through
                    // because NaN never equals itself; NaN over a number is kept, so width 120
                    // then NaN leaves _width and _elementSize.Width as NaN.
                    if (!double.IsNaN(_width) || !double.IsNaN(value))
                    {
                        if (_width != value)
                        {
                            _width = value;
                            _elementSize = new Size(_width, _elementSize.Height);
                            this.OnPropertyChanged("Width");
                            this.OnPropertyChanged("WidthForPropertyGrid");
                        }
                    }
                }
            }
        }

        // Mirrors Width on the height axis, with the same NaN handling, raising Height and
        // HeightForPropertyGrid.
        [DataMember(EmitDefaultValue = false, Name = "h")]
        public virtual Double Height
        {
            get { return _height; }
            set
            {
                if (_height != value && value != double.NaN)
                {
                    if (!double.IsNaN(_height) || !double.IsNaN(value))
                    {
                        if (_height != value)
                        {
                            _height = value;
                            _elementSize = new Size(_elementSize.Width, _height);
                            this.OnPropertyChanged("Height");
                            this.OnPropertyChanged("HeightForPropertyGrid");
                        }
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
                // Math.Round rounds half to even, so 10.5 becomes 10 and 11.5 becomes 12; NaN
                // stays NaN.
                value.Width = Math.Round(value.Width);
                value.Height = Math.Round(value.Height);

                // Size equality compares components and NaN never equals NaN, so a size holding
                // NaN always passes; the next test then drops only the case where the stored and
                // new sizes are entirely NaN.
                if (_elementSize != value)
                {
                    if (!double.IsNaN(_elementSize.Height) || !double.IsNaN(_elementSize.Width) ||
                        !double.IsNaN(value.Height) || !double.IsNaN(value.Width))
                    {
                        // The size is stored before the field updates, so both sides of each IsNaN
                        // test below read the new value: a dimension reaches _height or _width
                        // only when it is a number, and a NaN dimension changes _elementSize
                        // alone.
                        _elementSize = value;
                        bool hasChanges = false;

                        if (!double.IsNaN(_elementSize.Height) || !double.IsNaN(value.Height))
                        {
                            if (Height != value.Height)
                            {
                                // The fields are written directly, not through the setters, so
                                // Height and Width are raised with old and new values but
                                // HeightForPropertyGrid and WidthForPropertyGrid are not.
                                var oldValue = _height;
                                _height = value.Height;
                                this.OnPropertyChanged("Height", _height, oldValue);
                                hasChanges = true;
                            }
                        }

                        if (!double.IsNaN(_elementSize.Width) || !double.IsNaN(value.Width))
                        {
                            if (Width != value.Width)
                            {
                                var oldValue = _width;
                                _width = value.Width;
                                this.OnPropertyChanged("Width", _width, oldValue);
                                hasChanges = true;
                            }
                        }

                        // ElementSize is raised last and only if a field changed; a call that
                        // altered only _elementSize raises nothing.
                        if (hasChanges)
                        {
                            OnPropertyChanged("ElementSize");
                        }
                    }
                }
            }
        }

        [DataMember(EmitDefaultValue = false, Name = "pos")]
        public Position Position
        {
            get { return _position; }
            set
            {
                // Rounding comes before clamping: (-3.6, 12.5) rounds to (-4, 12) and is then
                // clamped to (0, 12).
                value.X = Math.Round(value.X);
                value.Y = Math.Round(value.Y);
                if(value.X < 0)
                {
                    value.X = 0;
                }

                if (value.Y < 0)
                {
                    value.Y = 0;
                }

                if (_position != value)
                {
                    _position = value;
                    this.OnPropertyChanged("Position");
                    this.OnPropertyChanged("PositionForPropertyGrid");
                }
            }
        }

        // This shares _position with Position and rounds and clamps as it does; the change is
        // recorded under this name, and Position is raised too so that the control's view follows.
        [Browsable(true, Order = 2)]
        public Position PositionForPropertyGrid
        {
            get { return _position; }
            set
            {
                value.X = Math.Max(0, Math.Round(value.X));
                value.Y = Math.Max(0, Math.Round(value.Y));
                if (_position != value)
                {
                    var oldValue = _position;
                    _position = value;
                    this.OnPropertyChanged("PositionForPropertyGrid", value, oldValue);
                    this.OnPropertyChanged("Position");
                }
            }
        }

        // The getter always reports true and the setter ignores the assigned value: assigning true
        // or false clears both dimensions to NaN through the Width and Height setters, which raise
        // changes only for an axis that held a number.
        [Browsable(true, Order = 10)]
        public Boolean AutoSize
        {
            get { return true; }
            set
            {
                this.Width = double.NaN;
                this.Height = double.NaN;
            }
        }

        [DataMember(EmitDefaultValue = false, Name = "id")]
        public String ID { get; set; }

        [DataMember(EmitDefaultValue = false, Name = "lid")]
        public String LinkID { get; set; }

        [DataMember(EmitDefaultValue = false, Name = "n")]
        public String Name
        {
            get { return _name; }
            set
            {
                if (_name != value)
                {
                    var oldValue = _name;
                    _name = value;
                    this.OnPropertyChanged("Name", value, oldValue);
                }
            }
        }

        // The constructor does not set this, so it stays null until assigned or read from data.
        [DataMember(EmitDefaultValue = false, Name = "p")]
        public Dictionary<String, Object> Properties { get; set; }

        [DataMember(EmitDefaultValue = false, Name = "ff")]
        public String FontFamily
        {
            get { return _fontFamily; }
            set
            {
                if (_fontFamily != value)
                {
                    var oldValue = _fontFamily;
                    _fontFamily = value;
                    this.OnPropertyChanged("FontFamily", value, oldValue);
                }
            }
        }

        // Selecting stamps StartEdit with local time through its setter, which raises StartEdit
        // before IsSelected; deselecting leaves StartEdit as it was.
        public Boolean IsSelected
        {
            get { return _isSelected; }
            set
            {
                if (_isSelected != value)
                {
                    _isSelected = value;

                    if (_isSelected)
                    {
                        StartEdit = DateTime.Now;
                    }

                    this.OnPropertyChanged("IsSelected");
                }
            }
        }

        // Starts as Collapsed, which is not Visibility's default value, so it is written to the
        // data.
        [DataMember(EmitDefaultValue = false, Name = "ie")]
        public Visibility IsEditing
        {
            get { return _isEditing; }
            set
            {
                if (_isEditing != value)
                {
                    var oldValue = _isEditing;
                    _isEditing = value;
                    this.OnPropertyChanged("IsEditing", value, oldValue);
                }
            }
        }

        // The setter stores _control without comparing or raising a change.
        [DataMember(EmitDefaultValue = false, Name = "zindex")]
        public Int32 ZIndex
        {
            get { return _control; }
            set { _control = value; }
        }

        // Writes the four fields directly, skipping the setters' equality checks and the StartEdit
        // stamp of IsSelected, then raises all four names once every field is set, so a handler of
        // any one sees the whole new state; the names are raised even when nothing changed.
        public void SetGroupCollaborator(Guid userId, Int32? color, String userName, Boolean selected)
        {
            this._collabLockedBy = userId;
            this._lockerColor = color;
            this._lockerName = userName;
            this._isSelected = selected;
            this.OnPropertyChanged("CollabLockedBy");
            this.OnPropertyChanged("IsSelected");
            this.OnPropertyChanged("LockerName");
            this.OnPropertyChanged("LockerColor");
        }

        // MemberwiseClone makes a shallow copy of the same runtime type, so the cast never yields
        // null; reference members such as Properties are shared with the original, and ID is the
        // same string.
        public virtual BaseElement Clone()
        {
            return MemberwiseClone() as BaseElement;
        }

        // Returns a new single-item list holding this element; overrides may return more.
        public virtual List<BaseElement> GetAllControls()
        {
            var list = new List<BaseElement>();
            list.Add(this);

            return list;
        }

        private Double _width;
        private Double _height;
        private Size _elementSize;
        private Position _position;
        private Boolean _isLocked;
        private Boolean _isSelected;
        private Double _zoomValue;
        private Int32? _lockerColor;
        private Guid? _collabLockedBy;
        private String _lockerName;
        private String _name;
        private String _fontFamily;
        private Visibility _isEditing;
        private Int32 _control;
        private DateTime? _startEdit;
    }
}
