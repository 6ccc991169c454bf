/*
 * Turns UI model elements into WPF views and builds new model elements. CreateUIControl makes a
 * BaseElement subclass for a control-type string, gives it a default name, colours, state and
 * size, and stores that string in ControlType. CreateView later reads ControlType to pick the
 * matching UIBaseView and attaches the element through UIControl. Both methods dispatch on the
 * string alone, so a created element only gets its own view class when both switches list the same
 * constant. The attribute readers at the end look up per-class metadata by reflection and return a
 * fixed default when a class has no such attribute.
 */
using System;
using TeldeRex.ObjectModel.Base;
using TeldeRex.ObjectModel;
using TeldeRex.View.Controls;
using TeldeRex.Controls;
using TeldeRex.ObjectModel.ProjectEnums;
using System.Windows.Media;
using TeldeRex.ObjectModel.Mobile;
using TeldeRex.ObjectModel.Metro;
using TeldeRex.ObjectModel.Big;

namespace TeldeRex.Extensions
{
    /// <summary>
    /// Static holder for extension methods on BaseElement and UIBaseView. It declares no fields, so
    /// each method works only from its arguments, the Constants values and the attributes declared
    /// on the element and view classes.
    /// </summary>
    public static class BaseElementExtensions
    {
        /// <summary>
        /// Deep copy of an object
        /// </summary>
        /// <param name="element">Object to copy</param>
        /// <returns>Copy of the object</returns>
        public static BaseElement Clone(this BaseElement element)
        {
            // The copy comes back typed as BaseElement, not as the concrete subclass, so a caller
            // that needs, for example, a Button must cast the result. How deep the copy goes, and
            // what happens when element is null, are decided inside Serializer.Copy.
            return Serializer.Copy<BaseElement>(element);
        }

        /// <summary>
        /// Creates view of a model
        /// </summary>
        /// <param name="element">Model</param>
        /// <returns>View of a Model</returns>
        public static UIBaseView CreateView(this BaseElement element)
        {
            #region check for null

            // An extension method can be called on a null reference, so this guard is what stops
            // the ControlType read below from throwing. Callers get null back instead of a view
            // and must check for it.
            if (element == null)
            {
                return null;
            }

            #endregion
            // Not initialised here because every switch branch, including default, assigns it.
            // That satisfies definite assignment and means the Background assignment after the
            // switch never dereferences null.
            UIBaseView returnView;
            // The view class is chosen by the ControlType string alone, never by the element's CLR
            // class, and the element is only attached through UIControl. A C# string switch
            // compares with ordinal, case-sensitive equality, and a null ControlType matches no
            // case and goes to default. Case labels must be compile-time constants, so every
            // Constants member used here is a const string, and two labels with equal values would
            // not compile.
            switch (element.ControlType)
            {
                // Every case follows one pattern: construct the view with its parameterless
                // constructor, then pass the element itself to UIControl in an object initializer.
                case Constants.UI_ButtonControl:
                    returnView = new ButtonView() { UIControl = element };
                    break;
                case Constants.UI_ButtonBarControl:
                    returnView = new ButtonBarView() { UIControl = element };
                    break;
                case Constants.UI_CheckBoxControl:
                    returnView = new CheckBoxView() { UIControl = element };
                    break;
                case Constants.UI_MetroCheckBoxControl:
                    returnView = new MetroCheckBoxView() { UIControl = element };
                    break;
                case Constants.UI_RadioButtonControl:
                    returnView = new RadioButtonView() { UIControl = element };
                    break;
                case Constants.UI_LinkLabelControl:
                    returnView = new LinkLabelView() { UIControl = element };
                    break;
                // These three label constants share one LabelView. The view class is the same for
                // all three, so any difference between them has to come from the element's own
                // properties; CreateUIControl, for example, gives UI_Label2Control FontSize 40 and
                // UI_Label3Control FontSize 24.
                case Constants.UI_LabelControl:
                case Constants.UI_Label2Control:
                case Constants.UI_Label3Control:
                    returnView = new LabelView() { UIControl = element };
                    break;
                case Constants.UI_LineChartControl:
                    returnView = new LineChartView() { UIControl = element };
                    break;
                case Constants.UI_ColumnChartControl:
                    returnView = new ColumnChartView() { UIControl = element };
                    break;
                case Constants.UI_PieChartControl:
                    returnView = new PieChartView() { UIControl = element };
                    break;
                case Constants.UI_BarChartControl:
                    returnView = new BarChartView() { UIControl = element };
                    break;
                case Constants.UI_WebCameraControl:
                    returnView = new WebCameraView() { UIControl = element };
                    break;
                case Constants.UI_VideoPlayerControl:
                    returnView = new VideoPlayerView() { UIControl = element };
                    break;
                case Constants.UI_PlayBackControl:
                    returnView = new PlayBackView() { UIControl = element };
                    break;
                case Constants.UI_StreetMap:
                    returnView = new StreetMapView() { UIControl = element };
                    break;
                case Constants.UI_MapNavigator:
                    returnView = new MapNavigatorView() { UIControl = element };
                    break;
                case Constants.UI_NumericStepperControl:
                    returnView = new NumericStepperView() { UIControl = element };
                    break;
                case Constants.UI_ScheduleControl:
                    returnView = new ScheduleView() { UIControl = element };
                    break;
                case Constants.UI_WizardControl:
                    returnView = new WizardView() { UIControl = element };
                    break;
                case Constants.UI_GanttControl:
                    returnView = new GanttView() { UIControl = element };
                    break;
                case Constants.UI_HelpButtonControl:
                    returnView = new HelpButtonView() { UIControl = element };
                    break;
                case Constants.UI_FormattingToolBarControl:
                    returnView = new FormattingToolBarView() { UIControl = element };
                    break;
                case Constants.UI_ClockControl:
                    returnView = new ClockView() { UIControl = element };
                    break;
                case Constants.UI_ColorPickerControl:
                    returnView = new ColorPickerView() { UIControl = element };
                    break;
                case Constants.UI_DigitalClockControl:
                    returnView = new DigitalClockView() { UIControl = element };
                    break;
                case Constants.UI_PhoneNumberControl:
                    returnView = new PhoneNumberView() { UIControl = element };
                    break;
                case Constants.UI_RatingControl:
                    returnView = new RatingControlView() { UIControl = element };
                    break;
                case Constants.UI_GroupControl:
                    returnView = new GroupView() { UIControl = element };
                    break;
                case Constants.UI_VolumeSliderControl:
                    returnView = new VolumeSliderView() { UIControl = element };
                    break;
                case Constants.UI_BrowserWindowControl:
                    returnView = new BrowserWindowView() { UIControl = element };
                    break;
                case Constants.UI_GroupBoxControl:
                    returnView = new GroupBoxView() { UIControl = element };
                    break;
                // UI_VerticalPanelControl shares CanvasPanelView with the canvas panel.
                // CreateUIControl has no case for it, so an element built there for this type is a
                // Button whose ControlType is UI_VerticalPanelControl, and this case still gives
                // it a CanvasPanelView.
                case Constants.UI_CanvasPanelControl:
                case Constants.UI_VerticalPanelControl:
                    returnView = new CanvasPanelView() { UIControl = element };
                    break;
                // CreateUIControl models both tab-control types with the same TabControl class, so
                // this case and the next one are where horizontal and vertical tab controls part
                // ways. For example, a TabControl whose ControlType is UI_VerticalTabControl skips
                // this case and gets a VerticalTabControlView.
                case Constants.UI_HorizontalTabControl:
                    returnView = new HorizontalTabControlView() { UIControl = element };
                    break;
                case Constants.UI_VerticalTabControl:
                    returnView = new VerticalTabControlView() { UIControl = element };
                    break;
                case Constants.UI_WindowControl:
                    returnView = new WindowView() { UIControl = element };
                    break;
                case Constants.UI_MenuBarControl:
                    returnView = new MenuBarView() { UIControl = element };
                    break;
                case Constants.UI_VerticalScrollBarControl:
                    returnView = new VerticalScrollBarView() { UIControl = element };
                    break;
                case Constants.UI_HorizontalScrollBarControl:
                    returnView = new HorizontalScrollBarView() { UIControl = element };
                    break;
                case Constants.UI_HorizontalRuleControl:
                    returnView = new HorizontalRuleView() { UIControl = element };
                    break;
                case Constants.UI_VerticalRuleControl:
                    returnView = new VerticalRuleView() { UIControl = element };
                    break;
                case Constants.UI_HorizontalSplitterControl:
                    returnView = new HorizontalSplitterView() { UIControl = element };
                    break;
                case Constants.UI_VerticalSplitterControl:
                    returnView = new VerticalSplitterView() { UIControl = element };
                    break;
                case Constants.UI_LinkBarControl:
                    returnView = new LinkBarView() { UIControl = element };
                    break;
                case Constants.UI_ImageControl:
                    returnView = new ImageView() { UIControl = element };
                    break;
                case Constants.UI_BreadcrumbsControl:
                    returnView = new BreadcrumbsView() { UIControl = element };
                    break;
                case Constants.UI_CoverFlowControl:
                    returnView = new CoverFlowView() { UIControl = element };
                    break;
                case Constants.UI_HorizontalSliderControl:
                    returnView = new HorizontalSliderView() { UIControl = element };
                    break;
                case Constants.UI_VerticalSliderControl:
                    returnView = new VerticalSliderView() { UIControl = element };
                    break;
                case Constants.UI_IconControl:
                    returnView = new IconView() { UIControl = element };
                    break;
                case Constants.UI_IconAndTextControl:
                    returnView = new IconAndTextView() { UIControl = element };
                    break;
                case Constants.UI_CheckBoxGroupControl:
                    returnView = new CheckBoxGroupView() { UIControl = element };
                    break;
                case Constants.UI_RadioButtonGroupControl:
                    returnView = new RadioButtonGroupView() { UIControl = element };
                    break;
                case Constants.UI_IPhoneKeyBoardControl:
                    returnView = new IPhoneKeyBoardView() { UIControl = element };
                    break;
                case Constants.UI_ComboBoxControl:
                    returnView = new ComboBoxView() { UIControl = element };
                    break;
                case Constants.UI_DatePickerControl:
                    returnView = new DatePickerView() { UIControl = element };
                    break;
                case Constants.UI_MultiLineButtonControl:
                    returnView = new MultiLineButtonView() { UIControl = element };
                    break;
                case Constants.UI_PointyButtonControl:
                    returnView = new PointyButtonView() { UIControl = element };
                    break;
                case Constants.UI_OnOffSwitchControl:
                    returnView = new OnOffSwitchView() { UIControl = element };
                    break;
                // The text box and the editable label both get TextAreaView. This matches
                // CreateUIControl, which builds a TextArea for each of them and only gives them
                // different Name values.
                case Constants.UI_TextBoxControl:
                case Constants.UI_Editable_Label_Control:
                    returnView = new TextAreaView() { UIControl = element };
                    break;
                case Constants.UI_ToolTipControl:
                    returnView = new ToolTipView() { UIControl = element };
                    break;
                case Constants.UI_TextInputControl:
                    returnView = new TextInputView() { UIControl = element };
                    break;
                case Constants.UI_SearchControl:
                    returnView = new SearchView() { UIControl = element };
                    break;
                case Constants.UI_TagCloudControl:
                    returnView = new TagCloudView() { UIControl = element };
                    break;
                case Constants.UI_AlertBoxControl:
                    returnView = new AlertBoxView() { UIControl = element };
                    break;
                case Constants.UI_CalendarControl:
                    returnView = new CalendarView() { UIControl = element };
                    break;
                case Constants.UI_ModalScreenControl:
                    returnView = new ModalScreenView() { UIControl = element };
                    break;
                case Constants.UI_ParagraphOfTextControl:
                    returnView = new ParagraphOfTextView() { UIControl = element };
                    break;
                case Constants.UI_ProgressBarControl:
                    returnView = new ProgressBarView() { UIControl = element };
                    break;
                case Constants.UI_AccordionControl:
                    returnView = new AccordionView() { UIControl = element };
                    break;
                case Constants.UI_AndroidContextMenuControl:
                    returnView = new AndroidContextMenuView() { UIControl = element };
                    break;
                case Constants.UI_DataGridControl:
                    returnView = new DataGridView() { UIControl = element };
                    break;
                case Constants.UI_TreeViewControl:
                    returnView = new TreeViewView() { UIControl = element };
                    break;
                case Constants.UI_IPhonePickerControl:
                    returnView = new IPhonePickerView() { UIControl = element };
                    break;
                case Constants.UI_RedXControl:
                    returnView = new RedXView() { UIControl = element };
                    break;
                case Constants.UI_VerticalCurlyBraceControl:
                    returnView = new VerticalCurlyBraceView() { UIControl = element };
                    break;
                case Constants.UI_HorizontalCurlyBraceControl:
                    returnView = new HorizontalCurlyBraceView() { UIControl = element };
                    break;
                case Constants.UI_ScratchOutControl:
                    returnView = new ScratchOutView() { UIControl = element };
                    break;
                // All three quote-callout constants map to CalloutView. CreateUIControl builds a
                // Callout only for UI_QuoteCalloutControl, and its default branch builds a Button
                // for the second and third constants. ControlType still routes those Buttons here,
                // so CalloutView can receive a Button as UIControl.
                case Constants.UI_QuoteCalloutControl:
                case Constants.UI_QuoteCallout2Control:
                case Constants.UI_QuoteCallout3Control:
                    returnView = new CalloutView() { UIControl = element };
                    break;
                case Constants.UI_SticktyNoteControl:
                    returnView = new StickyNoteView() { UIControl = element };
                    break;
                case Constants.UI_GeometricShape:
                    returnView = new GeometricShapeView() { UIControl = element };
                    break;
                case Constants.UI_ArrowControl:
                    returnView = new ArrowView() { UIControl = element };
                    break;
                case Constants.UI_IPhoneControl:
                    returnView = new IPhoneView() { UIControl = element };
                    break;
                case Constants.UI_FeedBackControl:
                    returnView = new FeedBackView() { UIControl = element };
                    break;
                case Constants.UI_WindowsPhoneControl:
                    returnView = new WindowsPhoneView() { UIControl = element };
                    break;
                case Constants.UI_WindowsPhonePanoramaPanelControl:
                    returnView = new WindowsPhonePanoramaPanelView() { UIControl = element };
                    break;
                case Constants.UI_AndriodControl:
                    returnView = new AndroidView() { UIControl = element };
                    break;
                case Constants.UI_IPadControl:
                    returnView = new IPadView() { UIControl = element };
                    break;
                case Constants.UI_IPadTimePanelControl:
                    returnView = new IPadTimePanelView() { UIControl = element };
                    break;
                case Constants.UI_IPadHeaderControl:
                    returnView = new IPadHeaderView() { UIControl = element };
                    break;
                case Constants.UI_IPadOptionMenu:
                    returnView = new IPadOptionMenuView() { UIControl = element };
                    break;
                case Constants.UI_IPadUnlocker:
                    returnView = new IPadUnlockerView() { UIControl = element };
                    break;
                case Constants.UI_IPadSearch:
                    returnView = new IPadSearchView() { UIControl = element };
                    break;
                case Constants.UI_IPadAdressBar:
                    returnView = new IPadAdressBarView() { UIControl = element };
                    break;
                case Constants.UI_IPadRecentMenu:
                    returnView = new IPadRecentMenuView() { UIControl = element };
                    break;
                case Constants.UI_BlackBerry:
                    returnView = new BlackBerryView() { UIControl = element };
                    break;
                case Constants.UI_MobileSearch:
                    returnView = new MobileSearchView() { UIControl = element };
                    break;
                case Constants.UI_ItemList:
                    returnView = new ItemListView() { UIControl = element };
                    break;
                case Constants.UI_VerticalNumericStepperControl:
                    returnView = new VerticalNumericStepperView() { UIControl = element };
                    break;
                case Constants.UI_WindowsPhonePivotPanelControl:
                    returnView = new WindowsPhonePivotPanelView() { UIControl = element };
                    break;
                case Constants.UI_RadioMenu:
                    returnView = new RadioMenuView() { UIControl = element };
                    break;
                case Constants.UI_AndroidPanelControl:
                    returnView = new AndroidPanelView() { UIControl = element };
                    break;
                case Constants.UI_AndroidPivotPanelControl:
                    returnView = new AndroidPivotPanelView() { UIControl = element };
                    break;
                case Constants.UI_ImageViewer:
                    returnView = new ImageViewerView() { UIControl = element };
                    break;
                case Constants.UI_IPadArrowItemList:
                    returnView = new IPadArrowItemListView() { UIControl = element };
                    break;
                case Constants.UI_IPadMenuControl:
                    returnView = new IPadMenuView() { UIControl = element };
                    break;
                case Constants.UI_ContextMenuControl:
                    returnView = new ContextMenuView() { UIControl = element };
                    break;
                case Constants.UI_MetroAppToolBarControl:
                    returnView = new MetroAppToolBarView() { UIControl = element };
                    break;
                case Constants.UI_WindowsTabletControl:
                    returnView = new WindowsTabletView() { UIControl = element };
                    break;
                case Constants.UI_CharmsBarClockControl:
                    returnView = new CharmsBarClockView() { UIControl = element };
                    break;
                case Constants.UI_MetroListBoxControl:
                    returnView = new MetroListBoxView() { UIControl = element };
                    break;
                case Constants.UI_SiteMap:
                    returnView = new SiteMapView() { UIControl = element };
                    break;
                // Any ControlType not listed above lands here and gets a ButtonView wrapping the
                // element. That includes null, a misspelled string, and values that
                // CreateUIControl does produce but this switch lacks, such as Constants.RedCallout
                // and Constants.YellowCallout. So a non-null element always yields a view, and an
                // unknown type is not rejected.
                default:
                    returnView = new ButtonView() { UIControl = element };
                    break;
            }
            // Applied after the switch, so every view, including the fallback, starts with a
            // transparent background. Any Background a view's constructor set is replaced here. A
            // new SolidColorBrush is made on every call, so no two views returned from here share
            // a brush instance.
            returnView.Background = new SolidColorBrush(Colors.Transparent);
            return returnView;
        }

        /// <summary>
        /// Создание нового объектов моделей (представлений)
        /// </summary>
        /// <param name="controlType"></param>
        /// <returns></returns>
        public static BaseElement CreateUIControl(string controlType)
        {
            // Assigned by the switch below, where every branch sets it. The code after the switch
            // then sets ControlType and size, so a caller gets a non-null element whatever string
            // it passes.
            BaseElement returnEl;
            // The string both selects the case and becomes the ControlType stored after the
            // switch. Matching is case-sensitive and ordinal, and a null string matches no case
            // and produces the default Button. GetPropertyTemplateName and GetEditorType later
            // inspect the classes chosen here by reflection. Switching a type to a different class
            // therefore also changes its property template and editor type.
            switch (controlType)
            {
                // Each case builds a new model object and sets Name from a matching name constant.
                // Any property not listed in the initializer keeps the class's own default.
                case Constants.UI_MenuBarControl:
                    returnEl = new MenuBar()
                    {
                        Name = Constants.UI_MenuBarControlName
                    };
                    break;
                // Button, CheckBox, MetroCheckBox, RadioButton and TextInput share one default
                // set: State Normal, BackColor -1 and Color -16777216. The default branch at the
                // end builds a Button with only Name and State, so a Button made for an unknown
                // type keeps the class's own BackColor and Color instead of these values.
                case Constants.UI_ButtonControl:
                    returnEl = new Button()
                    {
                        Name = Constants.UI_ButtonControlName,
                        State = ControlStates.Normal,
                        BackColor = -1,
                        Color = -16777216
                    };
                    break;
                case Constants.UI_ButtonBarControl:
                    returnEl = new ButtonBar()
                    {
                        Name = Constants.UI_ButtonBarControlName
                    };
                    break;
                case Constants.UI_CheckBoxControl:
                    returnEl = new CheckBox()
                    {
                        Name = Constants.UI_CheckBoxControlName,
                        State = ControlStates.Normal,
                        BackColor = -1,
                        Color = -16777216
                    };
                    break;
                case Constants.UI_MetroCheckBoxControl:
                    returnEl = new MetroCheckBox()
                    {
                        Name = Constants.UI_MetroCheckBoxControlName,
                        State = ControlStates.Normal,
                        BackColor = -1,
                        Color = -16777216
                    };
                    break;
                case Constants.UI_RadioButtonControl:
                    returnEl = new RadioButton()
                    {
                        Name = Constants.UI_RadioButtonControlName,
                        State = ControlStates.Normal,
                        BackColor = -1,
                        Color = -16777216
                    };
                    break;
                // All three label types build the Label class with the same Color; only Name and
                // FontSize differ. The plain label keeps the class's own FontSize, and the other
                // two are fixed at 40 and 24.
                case Constants.UI_LabelControl:
                    returnEl = new Label()
                    {
                        Name = Constants.UI_LabelControlName,
                        Color = -16777216
                    };
                    break;
                case Constants.UI_Label2Control:
                    returnEl = new Label()
                    {
                        Name = Constants.UI_Label2ControlName,
                        Color = -16777216,
                        FontSize = 40
                    };
                    break;
                case Constants.UI_Label3Control:
                    returnEl = new Label()
                    {
                        Name = Constants.UI_Label3ControlName,
                        Color = -16777216,
                        FontSize = 24
                    };
                    break;
                // The link label gets no explicit Color, only an underline FontStyle. Breadcrumbs
                // below also gets the underline, and it and LinkBar both set Color to -16777012.
                case Constants.UI_LinkLabelControl:
                    returnEl = new LinkLabel()
                    {
                        Name = Constants.UI_LinkLabelControlName,
                        FontStyle = FontStyles.Underline
                    };
                    break;
                case Constants.UI_LineChartControl:
                    returnEl = new LineChart()
                    {
                        Name = Constants.UI_LineChartControlName
                    };
                    break;
                case Constants.UI_PlayBackControl:
                    returnEl = new PlayBack()
                    {
                        Name = Constants.UI_PlayBackControlName
                    };
                    break;
                case Constants.UI_BarChartControl:
                    returnEl = new BarChart()
                    {
                        Name = Constants.UI_BarChartControlName
                    };
                    break;
                case Constants.UI_PieChartControl:
                    returnEl = new PieChart()
                    {
                        Name = Constants.UI_PieChartControlName
                    };
                    break;
                case Constants.UI_ColumnChartControl:
                    returnEl = new ColumnChart()
                    {
                        Name = Constants.UI_ColumnChartControlName
                    };
                    break;
                case Constants.UI_VideoPlayerControl:
                    returnEl = new VideoPlayer()
                    {
                        Name = Constants.UI_VideoPlayerControlName
                    };
                    break;
                case Constants.UI_WebCameraControl:
                    returnEl = new WebCamera()
                    {
                        Name = Constants.UI_WebCameraControlName
                    };
                    break;
                case Constants.UI_StreetMap:
                    returnEl = new StreetMap()
                    {
                        Name = Constants.UI_StreetMapName
                    };
                    break;
                case Constants.UI_FormattingToolBarControl:
                    returnEl = new FormattingToolBar()
                    {
                        Name = Constants.UI_FormattingToolBarControlName
                    };
                    break;
                case Constants.UI_MapNavigator:
                    returnEl = new MapNavigator()
                    {
                        Name = Constants.UI_MapNavigatorName
                    };
                    break;
                // Starts the stepper at Value 3, with FontSize 16 and State Normal. The vertical
                // stepper further down has the same FontSize but sets no Value or State, and it
                // sets BackColor instead.
                case Constants.UI_NumericStepperControl:
                    returnEl = new NumericStepper()
                    {
                        Name = Constants.UI_NumericStepperControlName,
                        State=ControlStates.Normal,
                        Value=3,
                        FontSize = 16
                    };
                    break;
                case Constants.UI_ScheduleControl:
                    returnEl = new Schedule()
                    {
                        Name = Constants.UI_ScheduleControlName
                    };
                    break;
                case Constants.UI_WizardControl:
                    returnEl = new Wizard()
                    {
                        Name = Constants.UI_WizardControlName
                    };
                    break;
                case Constants.UI_GanttControl:
                    returnEl = new Gantt()
                    {
                        Name = Constants.UI_GanttControlName
                    };
                    break;
                case Constants.UI_HelpButtonControl:
                    returnEl = new HelpButton()
                    {
                        Name = Constants.UI_HelpButtonControlName
                    };
                    break;
                case Constants.UI_ClockControl:
                    returnEl = new Clock()
                    {
                        Name = Constants.UI_ClockControlName
                    };
                    break;
                // ColorPicker, LinkBar and Breadcrumbs are the three types given Color -16777012,
                // rather than the -16777216 used by buttons, labels and several other cases.
                case Constants.UI_ColorPickerControl:
                    returnEl = new ColorPicker()
                    {
                        Name = Constants.UI_ColorPickerControlName,
                        Color = -16777012
                    };
                    break;
                case Constants.UI_DigitalClockControl:
                    returnEl = new DigitalClock()
                    {
                        Name = Constants.UI_DigitalClockControlName
                    };
                    break;
                case Constants.UI_PhoneNumberControl:
                    returnEl = new PhoneNumber()
                    {
                        Name = Constants.UI_PhoneNumberControlName
                    };
                    break;
                case Constants.UI_RatingControl:
                    returnEl = new RatingControl()
                    {
                        Name = Constants.UI_RatingControlName
                    };
                    break;
                case Constants.UI_GroupControl:
                    returnEl = new Group()
                    {
                        Name = Constants.UI_GroupControlName
                    };
                    break;
                case Constants.UI_VolumeSliderControl:
                    returnEl = new VolumeSlider()
                    {
                        Name = Constants.UI_VolumeSliderControlName
                    };
                    break;
                case Constants.UI_BrowserWindowControl:
                    // Unlike every other case, the browser window puts its name constant into
                    // BrowserString, not Name, so its Name keeps the BrowserWindow class's own
                    // default. Its Color is set to -1.
                    returnEl = new BrowserWindow()
                    {
                        BrowserString = Constants.UI_BrowserWindowControlName,
                        Color = -1
                    };
                    break;
                // BackColor is given here as an OpacityColor object (Opacity 1.0, Color -1), but
                // as a plain number for buttons, callouts and braces. When copying a default from
                // one case to another, use the form the target case already uses.
                case Constants.UI_GroupBoxControl:
                    returnEl = new GroupBox()
                    {
                        Name = Constants.UI_GroupBoxControlName,
                        BackColor = new OpacityColor()
                        {
                            Opacity = 1.0,
                            Color = -1
                        },
                    };
                    break;
                // Only UI_CanvasPanelControl reaches this case, even though CreateView also maps
                // UI_VerticalPanelControl to CanvasPanelView. It sets Color -16777216 together
                // with the same opaque OpacityColor background as the group box.
                case Constants.UI_CanvasPanelControl:
                    returnEl = new CanvasPanel()
                    {
                        Name = Constants.UI_CanvasPanelControlName,
                        Color = -16777216,
                        BackColor = new OpacityColor()
                        {
                            Opacity = 1.0,
                            Color = -1
                        },
                    };
                    
                    break;
                // Horizontal and vertical tab controls are both the TabControl class with
                // identical backgrounds. Apart from Name, only the ControlType assigned after the
                // switch tells them apart later, and CreateView uses it to choose
                // HorizontalTabControlView or VerticalTabControlView.
                case Constants.UI_HorizontalTabControl:
                    returnEl = new TabControl()
                    {
                        Name = Constants.UI_HorizontalTabControlName,
                        BackColor = new OpacityColor()
                        {
                            Opacity = 1.0,
                            Color = -1
                        },
                    };
                    break;
                case Constants.UI_VerticalTabControl:
                    returnEl = new TabControl()
                    {
                        Name = Constants.UI_VerticalTabControlName,
                        BackColor = new OpacityColor()
                        {
                            Opacity = 1.0,
                            Color = -1
                        },
                    };
                    break;
                // A new WindowButtons instance is created on every call, so windows built here do
                // not share one Buttons object.
                case Constants.UI_WindowControl:
                    returnEl = new Window()
                    {
                        Name = Constants.UI_WindowControlName,
                        Buttons=new WindowButtons()
                    };
                    break;
                case Constants.UI_VerticalScrollBarControl:
                    returnEl = new VerticalScrollBar()
                    {
                        Name = Constants.UI_VerticalScrollBarControlName
                    };
                    break;
                case Constants.UI_HorizontalScrollBarControl:
                    returnEl = new HorizontalScrollBar()
                    {
                        Name = Constants.UI_HorizontalScrollBarControlName
                    };
                    break;
                case Constants.UI_HorizontalRuleControl:
                    returnEl = new HorizontalRule()
                    {
                        Name = Constants.UI_HorizontalRuleControlName
                    };
                    break;
                case Constants.UI_VerticalRuleControl:
                    returnEl = new VerticalRule()
                    {
                        Name = Constants.UI_VerticalRuleControlName
                    };
                    break;
                case Constants.UI_HorizontalSplitterControl:
                    returnEl = new HorizontalSplitter()
                    {
                        Name = Constants.UI_HorizontalSplitterControlName
                    };
                    break;
                case Constants.UI_VerticalSplitterControl:
                    returnEl = new VerticalSplitter()
                    {
                        Name = Constants.UI_VerticalSplitterControlName
                    };
                    break;
                case Constants.UI_LinkBarControl:
                    returnEl = new LinkBar()
                    {
                        Name = Constants.UI_LinkBarControlName,
                        Color = -16777012
                    };
                    break;
                // Image starts with Border false, while Icon and IconAndText below start with
                // Border true.
                case Constants.UI_ImageControl:
                    returnEl = new Image()
                    {
                        Name = Constants.UI_ImageControlName,
                        Border = false
                    };
                    break;
                case Constants.UI_BreadcrumbsControl:
                    returnEl = new Breadcrumbs()
                    {
                        Name = Constants.UI_BreadcrumbsControlName,
                        Color = -16777012,
                        FontStyle = FontStyles.Underline,
                        FontSize = 14
                    };
                    break;
                case Constants.UI_CoverFlowControl:
                    returnEl = new CoverFlow()
                    {
                        Name = Constants.UI_CoverFlowControlName
                    };
                    break;
                case Constants.UI_HorizontalSliderControl:
                    returnEl = new HorizontalSlider()
                    {
                        Name = Constants.UI_HorizontalSliderControlName
                    };
                    break;
                case Constants.UI_VerticalSliderControl:
                    returnEl = new VerticalSlider()
                    {
                        Name = Constants.UI_VerticalSliderControlName
                    };
                    break;
                case Constants.UI_IconControl:
                    returnEl = new Icon()
                    {
                        Name = Constants.UI_IconControlName,
                        Border = true
                    };
                    break;
                case Constants.UI_IconAndTextControl:
                    returnEl = new IconAndText()
                    {
                        Name = Constants.UI_IconAndTextControlName,
                        Border = true
                    };
                    break;
                case Constants.UI_CheckBoxGroupControl:
                    returnEl = new CheckBoxGroup()
                    {
                        Name = Constants.UI_CheckBoxGroupControlName
                    };
                    break;
                case Constants.UI_RadioButtonGroupControl:
                    returnEl = new RadioButtonGroup()
                    {
                        Name = Constants.UI_RadioButtonGroupControlName
                    };
                    break;
                case Constants.UI_IPhoneKeyBoardControl:
                    returnEl = new IPhoneKeyBoard()
                    {
                        Name = Constants.UI_IPhoneKeyBoardControlName
                    };
                    break;
                case Constants.UI_ComboBoxControl:
                    returnEl = new ComboBox()
                    {
                        Name = Constants.UI_ComboBoxControlName,
                        State=ControlStates.Normal
                    };
                    break;
                case Constants.UI_DatePickerControl:
                    returnEl = new DatePicker()
                    {
                        Name = Constants.UI_DatePickerControlName,
                        State = ControlStates.Normal
                    };
                    break;
                case Constants.UI_MultiLineButtonControl:
                    returnEl = new MultiLineButton()
                    {
                        Name = Constants.UI_MultiLineButtonControlName
                    };
                    break;
                case Constants.UI_PointyButtonControl:
                    returnEl = new PointyButton()
                    {
                        Name = Constants.UI_PointyButtonControlName
                    };
                    break;
                case Constants.UI_OnOffSwitchControl:
                    returnEl = new OnOffSwitch()
                    {
                        Name = Constants.UI_OnOffSwitchControlName
                    };
                    break;
                // The text box and the editable label both become a TextArea and differ only in
                // Name. CreateView likewise maps both types to TextAreaView.
                case Constants.UI_TextBoxControl:
                    returnEl = new TextArea()
                    {
                        Name = Constants.UI_TextBoxControlName
                    };
                    break;
                case Constants.UI_Editable_Label_Control:
                    returnEl = new TextArea()
                    {
                        Name = Constants.UI_Editable_Label_ControlName
                    };
                    break;
                case Constants.UI_ToolTipControl:
                    returnEl = new ToolTip()
                    {
                        Name = Constants.UI_ToolTipControlName
                    };
                    break;
                case Constants.UI_TextInputControl:
                    returnEl = new TextInput()
                    {
                        Name = Constants.UI_TextInputControlName,
                        State = ControlStates.Normal,
                        BackColor = -1,
                        Color = -16777216
                    };
                    break;
                case Constants.UI_SearchControl:
                    returnEl = new Search()
                    {
                        Name = Constants.UI_SearchControlName
                    };
                    break;
                case Constants.UI_TagCloudControl:
                    returnEl = new TagCloud()
                    {
                        Name = Constants.UI_TagCloudControlName
                    };
                    break;
                case Constants.UI_AlertBoxControl:
                    returnEl = new AlertBox()
                    {
                        Name = Constants.UI_AlertBoxControlName
                    };
                    break;
                case Constants.UI_CalendarControl:
                    returnEl = new Calendar()
                    {
                        Name = Constants.UI_CalendarControlName
                    };
                    break;
                case Constants.UI_ModalScreenControl:
                    returnEl = new ModalScreen()
                    {
                        Name = Constants.UI_ModalScreenControlName
                    };
                    break;
                case Constants.UI_ParagraphOfTextControl:
                    returnEl = new ParagraphOfText()
                    {
                        Name = Constants.UI_ParagraphOfTextControlName
                    };
                    break;
                // The progress bar starts at Value 50. The only other case here that sets Value is
                // the numeric stepper, at 3.
                case Constants.UI_ProgressBarControl:
                    returnEl = new ProgressBar()
                    {
                        Name = Constants.UI_ProgressBarControlName,
                        Value = 50
                    };
                    break;
                case Constants.UI_AccordionControl:
                    returnEl = new Accordion()
                    {
                        Name = Constants.UI_AccordionControlName
                    };
                    break;
                case Constants.UI_DataGridControl:
                    returnEl = new DataGrid()
                    {
                        Name = Constants.UI_DataGridControlName
                    };
                    break;
                case Constants.UI_TreeViewControl:
                    returnEl = new TreeView()
                    {
                        Name = Constants.UI_TreeViewControlName
                    };
                    break;
                case Constants.UI_IPhonePickerControl:
                    returnEl = new IPhonePicker()
                    {
                        Name = Constants.UI_IPhonePickerControlName
                    };
                    break;
                case Constants.UI_RedXControl:
                    returnEl = new RedX()
                    {
                        Name = Constants.UI_RedXControlName
                    };
                    break;
                // Both curly braces set BackColor, not Color, to -16777216, the number that
                // buttons and labels use for Color.
                case Constants.UI_VerticalCurlyBraceControl:
                    returnEl = new VerticalCurlyBrace()
                    {
                        Name = Constants.UI_VerticalCurlyBraceControlName,
                        BackColor = -16777216
                    };
                    break;
                case Constants.UI_HorizontalCurlyBraceControl:
                    returnEl = new HorizontalCurlyBrace()
                    {
                        Name = Constants.UI_HorizontalCurlyBraceControlName,
                        BackColor = -16777216
                    };
                    break;
                case Constants.UI_ScratchOutControl:
                    returnEl = new ScratchOut()
                    {
                        Name = Constants.UI_ScratchOutControlName
                    };
                    break;
                // The quote callout, the sticky note and the red callout share BackColor -131740.
                // The sticky note also sets FontSize 14 and an italic FontStyle.
                case Constants.UI_QuoteCalloutControl:
                    returnEl = new Callout()
                    {
                        Name = Constants.UI_QuoteCalloutControlName,
                        BackColor = -131740
                    };
                    break;
                case Constants.UI_SticktyNoteControl:
                    returnEl = new StickyNote()
                    {
                        Name = Constants.UI_SticktyNoteControlName,
                        BackColor = -131740,
                        FontSize = 14,
                        FontStyle = FontStyles.Italic
                    };
                    break;
                case Constants.UI_GeometricShape:
                    returnEl = new GeometricShape()
                    {
                        Name = Constants.UI_GeometricShapeName
                    };
                    break;
                case Constants.UI_ArrowControl:
                    returnEl = new Arrow()
                    {
                        Name = ""
                    };
                    break;
                // The Height 559 and Width 316 set here do not last. UI_IPhoneControl is one of
                // the types matched by the size block after the switch, so they are replaced by
                // Width 498 and Height 646 before the element is returned.
                case Constants.UI_IPhoneControl:
                    returnEl = new IPhone()
                    {
                        Name = Constants.UI_IPhoneControlName,
                        Height = 559,
                        Width = 316
                    };
                    break;
                case Constants.UI_WindowsPhoneControl:
                    returnEl = new WindowsPhone()
                    {
                        Name = Constants.UI_WindowsPhoneControlName
                    };
                    break;
                case Constants.UI_AndriodControl:
                    returnEl = new Android()
                    {
                        Name = Constants.UI_AndriodControlName
                    };
                    break;
                case Constants.UI_MobileSearch:
                    returnEl = new MobileSearch()
                    {
                        Name = Constants.UI_MobileSearchControlName
                    };
                    break;
                case Constants.UI_IPadControl:
                    returnEl = new IPad()
                    {
                        Name = Constants.UI_IPadControlName
                    };
                    break;
                case Constants.UI_IPadTimePanelControl:
                    returnEl = new IPadTimePanel()
                    {
                        Name = Constants.UI_IPadTimePanelControlName
                    };
                    break;
                // Among the iPad parts built here, the header is the only one given colours:
                // BackColor -5921371 and Color -16777216.
                case Constants.UI_IPadHeaderControl:
                    returnEl = new IPadHeader()
                    {
                        Name = Constants.UI_IPadHeaderControlName,
                        BackColor = -5921371,
                        Color = -16777216
                    };
                    break;
                case Constants.UI_IPadOptionMenu:
                    returnEl = new IPadOptionMenu()
                    {
                        Name = Constants.UI_IPadOptionMenuName
                    };
                    break;
                case Constants.UI_IPadUnlocker:
                    returnEl = new IPadUnlocker()
                    {
                        Name = Constants.UI_IPadUnlockerName
                    };
                    break;
                case Constants.UI_IPadSearch:
                    returnEl = new IPadSearch()
                    {
                        Name = Constants.UI_IPadSearchName
                    };
                    break;
                case Constants.UI_IPadAdressBar:
                    returnEl = new IPadAdressBar()
                    {
                        Name= Constants.UI_IPadAdressBarName
                    };
                    break;
                // Constants.RedCallout and Constants.YellowCallout both build a Callout, like
                // UI_QuoteCalloutControl, but they keep their own ControlType values. CreateView
                // has no case for either, so their views come from its default branch as
                // ButtonView.
                case Constants.RedCallout:
                    returnEl = new Callout()
                    {
                        Name = "",
                        BackColor = -131740
                    };
                    break;
                // The size block after the switch runs after this initializer. This type is not
                // one of the fixed-size ones there, so Width ends up NaN instead of 150, while
                // AutoSize stays false.
                case Constants.YellowCallout:
                    returnEl = new Callout()
                    {
                        Name = Constants.UI_YellowCalloutName,
                        BackColor = -1381654,
                        Width=150,
                        AutoSize=false
                    };
                    break;
                case Constants.UI_IPadRecentMenu:
                    returnEl = new IPadRecentMenu()
                    {
                        Name = Constants.UI_IPadRecentMenuControlName
                    };
                    break;
                // Width 450 and Height 640 are replaced by NaN after the switch, because
                // UI_BlackBerry is not among the fixed-size types.
                case Constants.UI_BlackBerry:
                    returnEl = new BlackBerry()
                    {
                        Name = Constants.UI_BlackBerryControlName,
                        Width = 450,
                        Height = 640
                    };
                    break;
                case Constants.UI_AndroidContextMenuControl:
                    returnEl = new AndroidContextMenu()
                    {
                        Name = Constants.UI_AndroidContextMenuControlName
                    };
                    break;
                case Constants.UI_ItemList:
                    returnEl = new ItemList()
                    {
                        Name = Constants.UI_ItemListName
                    };
                    break;
                // Unlike NumericStepper, this sets no State or Value. Its BackColor -16777216 is
                // the same number the buttons use for Color.
                case Constants.UI_VerticalNumericStepperControl:
                    returnEl = new VerticalNumericStepper()
                    {
                        Name = Constants.UI_VerticalNumericStepperName,
                        FontSize = 16,
                        BackColor=-16777216
                    };
                    break;
                case Constants.UI_WindowsPhonePivotPanelControl:
                    returnEl = new WindowsPhonePivotPanel()
                    {
                        Name = Constants.UI_WindowsPhonePivotPanelName,
                        BackColor=-13196325
                    };
                    break;
                // This panel's background goes into BackOpColor as an OpacityColor. The pivot
                // panel above gives the same number, -13196325, to BackColor directly.
                case Constants.UI_WindowsPhonePanoramaPanelControl:
                    returnEl = new WindowsPhonePanoramaPanel()
                    {
                        Name = Constants.UI_WindowsPhonePanoramaPanelName,
                        Color=-16777216,
                        BackOpColor=new OpacityColor()
                        {
                            Opacity=1.0,
                            Color=-13196325
                        }
                    };
                    break;
                case Constants.UI_RadioMenu:
                    returnEl = new RadioMenu()
                    {
                        Name = Constants.UI_RadioMenuName,
                    };
                    break;
                case Constants.UI_AndroidPanelControl:
                    returnEl = new AndroidPanel()
                    {
                        Name = Constants.UI_AndroidPanelControlName
                    };
                    break;
                // BackColor -1381654 is the same number the yellow callout uses.
                case Constants.UI_AndroidPivotPanelControl:
                    returnEl = new AndroidPivotPanel()
                    {
                        Name = Constants.UI_AndroidPivotPanelControlName,
                        BackColor =-1381654
                    };
                    break;
                case Constants.UI_ImageViewer:
                    returnEl = new ImageViewer()
                    {
                        Name = Constants.UI_ImageViewerName
                    };
                    break;
                case Constants.UI_IPadArrowItemList:
                    returnEl = new IPadArrowItemList()
                    {
                        Name=Constants.UI_IPadArrowItemListName
                    };
                    break;
                case Constants.UI_IPadMenuControl:
                    returnEl = new IPadMenu()
                    {
                        Name = Constants.UI_IPadMenuControlName
                    };
                    break;
                case Constants.UI_ContextMenuControl:
                    returnEl = new ContextMenu()
                    {
                        Name = Constants.UI_ContextMenuName
                    };
                    break;
                case Constants.UI_MetroAppToolBarControl:
                    returnEl = new MetroAppToolBar()
                    {
                        Name = Constants.UI_MetroAppToolBarName
                    };
                    break;
                // The tablet's OpacityColor background uses Color 0 with Opacity 1.0, unlike the
                // -1 used by the other OpacityColor backgrounds. Its size is fixed after the
                // switch at 1366 by 768.
                case Constants.UI_WindowsTabletControl:
                    returnEl = new WindowsTablet()
                    {
                        Name = Constants.UI_WindowsTabletControlName,
                        Color=-16777216,
                        BackColor = new OpacityColor()
                        {
                            Opacity=1.0,
                            Color=0
                        }
                    };
                    break;
                // CharmsBarClock and MetroListBox use the same opaque -1 OpacityColor background
                // as the group box, canvas panel and tab controls.
                case Constants.UI_CharmsBarClockControl:
                    returnEl = new CharmsBarClock()
                    {
                        Name = Constants.UI_CharmsBarClockControlName,
                        BackColor = new OpacityColor()
                        {
                            Opacity = 1.0,
                            Color = -1
                        }
                    };
                    break;
                case Constants.UI_MetroListBoxControl:
                    returnEl = new MetroListBox()
                    {
                        Name = Constants.UI_MetroListBoxControlName,
                        BackColor = new OpacityColor()
                        {
                            Opacity = 1.0,
                            Color = -1
                        }
                    };
                    break;
                case Constants.UI_SiteMap:
                    returnEl = new SiteMap()
                    {
                        Name = Constants.UI_SiteMapName
                    };
                    break;
                // Any controlType without a case gets a Button with the button name and Normal
                // state. That includes null and the types that only CreateView handles:
                // UI_VerticalPanelControl and the second and third quote callouts. ControlType is
                // copied from the argument afterwards rather than fixed to UI_ButtonControl, so
                // the returned Button still carries the requested string.
                default:
                    returnEl = new Button()
                    {
                        Name = Constants.UI_ButtonControlName,
                        State = ControlStates.Normal
                    };
                    break;
            }
            // Set here after construction for every branch, so no initializer needs to set
            // ControlType. CreateView switches on this value, which is why a shared model class
            // such as TabControl or Callout can still map to different views.
            returnEl.ControlType = controlType;
            // Tests the stored ControlType, so only these exact strings get fixed sizes:
            // UI_IPhoneControl and UI_QuoteCalloutControl become 498 wide by 646 high, and
            // UI_WindowsTabletControl becomes 1366 by 768. It runs after the initializers, so it
            // overrides any Width or Height set there.
            if (returnEl.ControlType == Constants.UI_IPhoneControl ||
                returnEl.ControlType == Constants.UI_QuoteCalloutControl)
            {
                returnEl.Width = 498;
                returnEl.Height = 646;
            }
            else if(returnEl.ControlType== Constants.UI_WindowsTabletControl)
            {
                returnEl.Width = 1366;
                returnEl.Height = 768;
            }
            else
            {
                // Every other type gets NaN for both dimensions, replacing any size its
                // initializer set, such as BlackBerry's 450 by 640 or the yellow callout's width
                // 150. NaN compares unequal to every value, itself included, so code reading Width
                // or Height must test with double.IsNaN rather than ==.
                returnEl.Width = double.NaN;
                returnEl.Height = double.NaN;
            }
            return returnEl;
        }

        

        /// <summary>
        /// Gets the element proeprty template.
        /// </summary>
        /// <param name="element">The element.</param>
        /// <returns></returns>
        public static string GetPropertyTemplateName(this BaseElement element)
        {
            // Stays null when element is null or its class has no PropertyTemplateAttribute, so
            // callers must handle a null template name.
            string templateName = null;
            if (element != null)
            {
                // GetType returns the runtime subclass, such as Button, rather than BaseElement.
                // The attribute is therefore looked up on the concrete class that CreateUIControl
                // or Serializer.Copy produced.
                Type elementType = element.GetType();
                // Passing true also searches base classes, for attributes whose usage allows
                // inheritance. A subclass without its own attribute can therefore pick up one
                // declared on an ancestor.
                var attrs = elementType.GetCustomAttributes(true);
                // The loop does not stop at the first match. If several PropertyTemplateAttribute
                // instances are returned, the last one in the array wins.
                foreach (var attr in attrs)
                {
                    if (attr is TeldeRex.ObjectModel.Attributes.PropertyTemplateAttribute)
                    {
                        templateName = (attr as TeldeRex.ObjectModel.Attributes.PropertyTemplateAttribute).PropertyTemplateName;
                    }
                }
            }
            return templateName;
        }

        /// <summary>
        /// Gets the type of the adorner.
        /// </summary>
        /// <param name="element">The element.</param>
        /// <returns></returns>
        public static AdornerType GetAdornerType(this UIBaseView element)
        {
            // Selection is returned when the view class has no AdornerTypeAttribute. There is no
            // null check here, so calling this on a null view throws NullReferenceException at
            // GetType.
            AdornerType templateName = AdornerType.Selection;
            // Reads the view class, not the model, so the adorner depends on which class
            // CreateView chose. Element types that share a view, such as the three label types,
            // also share an adorner type.
            Type elementType = element.GetType();
            var attrs = elementType.GetCustomAttributes(true);
            // Same scan as in GetPropertyTemplateName: inherited attributes are included, and the
            // last matching attribute in the array decides the result.
            foreach (var attr in attrs)
            {
                if (attr is TeldeRex.Controls.AdornerTypeAttribute)
                {
                    templateName = (attr as TeldeRex.Controls.AdornerTypeAttribute).AdornerType;
                }
            }
            return templateName;
        }
        /// <summary>
        /// Gets the type of the element editor.
        /// </summary>
        /// <param name="element">The element.</param>
        /// <returns></returns>
        public static EditorType GetEditorType(this BaseElement element)
        {
            // EditorType.None is returned when the element class has no EditorTypeAttribute. As
            // with GetAdornerType, a null element throws at GetType instead of returning None.
            EditorType templateName = EditorType.None;
            // Read from the model class. Types that CreateUIControl builds from the same class,
            // such as the two tab controls or the text box and editable label, therefore always
            // get the same editor type.
            Type elementType = element.GetType();
            var attrs = elementType.GetCustomAttributes(true);
            foreach (var attr in attrs)
            {
                // Same last-match-wins scan as the other two readers, with inherited attributes
                // included.
                if (attr is TeldeRex.ObjectModel.Attributes.EditorTypeAttribute)
                {
                    templateName = (attr as TeldeRex.ObjectModel.Attributes.EditorTypeAttribute).EditorType;
                }
            }
            return templateName;
        }
    }
}
