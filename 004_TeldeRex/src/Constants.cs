/*
 * Holds only compile-time string constants and no logic: control-type ids, the default display
 * names that go with them, and a few marker and state words. Each value is a C# const, so the
 * compiler copies its text into every assembly that uses it; after a value changes, every assembly
 * that reads it must be rebuilt or it keeps the old text. Ids are matched as exact, case-sensitive
 * text, so it is the value, not the identifier holding it, that a model keeps and a switch
 * compares. Renaming an identifier is therefore harmless, while changing a value breaks the match
 * for models that already carry the old text.
 */
namespace TeldeRex
{
    /// <summary>
    /// Control-type ids and the other fixed strings the editor shares. A UI_*Control id is the
    /// ControlType a model carries: CreateUIControl stores it, CreateView switches on it, and the
    /// toolbox and the Balsamiq importer name the same types. A UI_*Name is the default name a new
    /// control of that type gets.
    /// </summary>
    public static class Constants
    {
        /// <summary>
        /// The value is the identifier's own text, with no UI_ prefix. YellowCallout has a display
        /// name, UI_YellowCalloutName, while no UI_*Name constant in this class pairs with
        /// RedCallout.
        /// </summary>
        public const string RedCallout = "RedCallout";
        /// <summary>
        /// Id values contain no spaces and are mostly the identifier with UI_ and Control removed;
        /// for example UI_AccordionControl holds "Accordion". Every id must keep a distinct value,
        /// because two equal case labels in one C# switch, such as the one in CreateView, do not
        /// compile.
        /// </summary>
        public const string UI_AccordionControl = "Accordion";
        public const string UI_AlertBoxControl = "AlertBox";
        /// <summary>
        /// Models carry the value "Android"; UI_AndriodControlName is the default name paired with
        /// it.
        /// </summary>
        public const string UI_AndriodControl = "Android";
        public const string UI_AndroidContextMenuControl = "AndroidContextMenu";
        public const string UI_AndroidPanelControl = "AndroidPanel";
        public const string UI_AndroidPivotPanelControl = "AndroidPivotPanel";
        public const string UI_ArrowControl = "Arrow";
        public const string UI_BarChartControl = "BarChart";
        /// <summary>
        /// This id has no Control suffix in its identifier; its default name is
        /// UI_BlackBerryControlName, "Black Berry".
        /// </summary>
        public const string UI_BlackBerry = "BlackBerry";
        public const string UI_BreadcrumbsControl = "Breadcrumbs";
        public const string UI_BrowserWindowControl = "BrowserWindow";
        public const string UI_ButtonBarControl = "ButtonBar";
        public const string UI_ButtonControl = "Button";
        public const string UI_CalendarControl = "Calendar";
        public const string UI_CanvasPanelControl = "CanvasPanel";
        public const string UI_CharmsBarClockControl = "CharmsBarClock";
        public const string UI_CheckBoxControl = "CheckBox";
        public const string UI_CheckBoxGroupControl = "CheckBoxGroup";
        public const string UI_ClockControl = "Clock";
        public const string UI_ColorPickerControl = "ColorPicker";
        public const string UI_ColumnChartControl = "ColumnChart";
        public const string UI_ComboBoxControl = "ComboBox";
        /// <summary>
        /// Its default name is UI_ContextMenuName, whose identifier drops the Control word.
        /// </summary>
        public const string UI_ContextMenuControl = "ContextMenu";
        public const string UI_CoverFlowControl = "CoverFlow";
        public const string UI_DataGridControl = "DataGrid";
        public const string UI_DatePickerControl = "DatePicker";
        public const string UI_DigitalClockControl = "DigitalClock";
        public const string UI_Editable_Label_Control = "EditableLabel";
        /// <summary>
        /// No UI_*Name constant in this class pairs with this id.
        /// </summary>
        public const string UI_FeedBackControl = "FeedBack";
        public const string UI_FormattingToolBarControl = "FormattingToolBar";
        public const string UI_GanttControl = "Gantt";
        public const string UI_GeometricShape = "GeometricShape";
        public const string UI_GroupBoxControl = "GroupBox";
        public const string UI_GroupControl = "Group";
        public const string UI_HelpButtonControl = "HelpButton";
        public const string UI_HorizontalCurlyBraceControl = "HorizontalCurlyBrace";
        public const string UI_HorizontalRuleControl = "HorizontalRule";
        public const string UI_HorizontalScrollBarControl = "HorizontalScrollBar";
        public const string UI_HorizontalSliderControl = "HorizontalSlider";
        public const string UI_HorizontalSplitterControl = "HorizontalSplitter";
        /// <summary>
        /// The value keeps the word Control ("HorizontalTabControl"), unlike most ids, so any text
        /// built by stripping Control from an identifier would not match it. UI_VerticalTabControl
        /// is the same.
        /// </summary>
        public const string UI_HorizontalTabControl = "HorizontalTabControl";
        public const string UI_IPadAdressBar = "IPadAdressBar";
        public const string UI_IPadArrowItemList = "IPadArrowItemList";
        public const string UI_IPadControl = "IPad";
        public const string UI_IPadHeaderControl = "IPadHeader";
        public const string UI_IPadMenuControl = "IPadMenu";
        public const string UI_IPadOptionMenu = "IPadOptionMenu";
        public const string UI_IPadRecentMenu = "IPadRecentMenu";
        public const string UI_IPadSearch = "IPadSearch";
        public const string UI_IPadTimePanelControl = "IPadTimePanel";
        public const string UI_IPadUnlocker = "IPadUnlocker";
        public const string UI_IPhoneControl = "IPhone";
        public const string UI_IPhoneKeyBoardControl = "IPhoneKeyBoard";
        public const string UI_IPhonePickerControl = "IPhonePicker";
        public const string UI_IconAndTextControl = "IconAndText";
        public const string UI_IconControl = "Icon";
        public const string UI_ImageControl = "Image";
        public const string UI_ImageViewer = "ImageViewer";
        public const string UI_ItemList = "ItemList";
        /// <summary>
        /// UI_Label2Control and UI_Label3Control hold "Title" and "SubTitle", so models created
        /// from them carry those words, not Label2 or Label3.
        /// </summary>
        public const string UI_Label2Control = "Title";
        public const string UI_Label3Control = "SubTitle";
        public const string UI_LabelControl = "Label";
        public const string UI_LineChartControl = "LineChart";
        public const string UI_LinkBarControl = "LinkBar";
        public const string UI_LinkLabelControl = "LinkLabel";
        public const string UI_MapNavigator = "MapNavigator";
        public const string UI_MenuBarControl = "MenuBar";
        public const string UI_MetroAppToolBarControl = "MetroAppToolBar";
        public const string UI_MetroCheckBoxControl = "MetroCheckBox";
        public const string UI_MetroListBoxControl = "MetroListBox";
        public const string UI_MobileSearch = "MobileSearch";
        public const string UI_ModalScreenControl = "ModalScreen";
        public const string UI_MultiLineButtonControl = "MultiLineButton";
        public const string UI_NumericStepperControl = "NumericStepper";
        public const string UI_OnOffSwitchControl = "OnOffSwitch";
        public const string UI_ParagraphOfTextControl = "ParagraphOfText";
        public const string UI_PhoneNumberControl = "PhoneNumber";
        public const string UI_PieChartControl = "PieChart";
        public const string UI_PlayBackControl = "PlayBack";
        public const string UI_PointyButtonControl = "PointyButton";
        public const string UI_ProgressBarControl = "ProgressBar";
        /// <summary>
        /// No UI_*Name constant in this class pairs with UI_QuoteCallout2Control or
        /// UI_QuoteCallout3Control.
        /// </summary>
        public const string UI_QuoteCallout2Control = "QuoteCallout2";
        public const string UI_QuoteCallout3Control = "QuoteCallout3";
        /// <summary>
        /// The value is the short "Callout", while the two numbered callout ids keep the full
        /// QuoteCallout words; the default name is also "Callout".
        /// </summary>
        public const string UI_QuoteCalloutControl = "Callout";
        public const string UI_RadioButtonControl = "RadioButton";
        public const string UI_RadioButtonGroupControl = "RadioButtonGroup";
        public const string UI_RadioMenu = "RadioMenu";
        /// <summary>
        /// The value keeps the word Control, and so does its default name, "Rating Control".
        /// </summary>
        public const string UI_RatingControl = "RatingControl";
        public const string UI_RedXControl = "RedX";
        public const string UI_ScheduleControl = "Schedule";
        public const string UI_ScratchOutControl = "ScratchOut";
        public const string UI_SearchControl = "Search";
        public const string UI_SiteMap = "SiteMap";
        public const string UI_SticktyNoteControl = "StickyNote";
        public const string UI_StreetMap = "StreetMap";
        public const string UI_TagCloudControl = "TagCloud";
        /// <summary>
        /// Holds "TextArea", not "TextBox"; when tracing where models of this type are matched,
        /// search for the value rather than the identifier. Its default name is "Text Area".
        /// </summary>
        public const string UI_TextBoxControl = "TextArea";
        public const string UI_TextInputControl = "TextInput";
        public const string UI_ToolTipControl = "ToolTip";
        public const string UI_TreeViewControl = "TreeView";
        public const string UI_VerticalCurlyBraceControl = "VerticalCurlyBrace";
        public const string UI_VerticalNumericStepperControl = "VerticalNumericStepper";
        public const string UI_VerticalRuleControl = "VerticalRule";
        public const string UI_VerticalScrollBarControl = "VerticalScrollBar";
        public const string UI_VerticalSliderControl = "VerticalSlider";
        public const string UI_VerticalSplitterControl = "VerticalSplitter";
        public const string UI_VerticalTabControl = "VerticalTabControl";
        public const string UI_VideoPlayerControl = "VideoPlayer";
        public const string UI_VolumeSliderControl = "VolumeSlider";
        public const string UI_WebCameraControl = "WebCamera";
        public const string UI_WindowControl = "Window";
        public const string UI_WindowsPhoneControl = "WindowsPhone";
        public const string UI_WindowsPhonePanoramaPanelControl = "WindowsPhonePanoramaPanel";
        public const string UI_WindowsPhonePivotPanelControl = "WindowsPhonePivotPanel";
        public const string UI_WindowsTabletControl = "WindowsTablet";
        public const string UI_WizardControl = "Wizard";
        /// <summary>
        /// The value equals the identifier, with no UI_ prefix; its default name,
        /// UI_YellowCalloutName, is the last entry of the name group.
        /// </summary>
        public const string YellowCallout = "YellowCallout";
        /// <summary>
        /// Stands after YellowCallout, outside the alphabetical run; order has no effect, since
        /// each constant stands alone. No UI_*Name constant in this class pairs with it.
        /// </summary>
        public const string UI_VerticalPanelControl = "VerticalPanel";

        /// <summary>
        /// Default names start here. Each is the display text that a new control of the paired id
        /// receives: the id's words split by spaces, so "CheckBox" gives "Check Box". Only the
        /// identifier links a name to its id, so a new control type needs both constants added by
        /// hand.
        /// </summary>
        public const string UI_AccordionControlName = "Accordion";
        /// <summary>
        /// Most names end the identifier in ControlName; a few use only Name, such as
        /// UI_IPadAdressBarName and UI_SiteMapName, so look a name up by the id's words rather than
        /// by a fixed suffix.
        /// </summary>
        public const string UI_AlertBoxControlName = "Alert Box";
        public const string UI_AndriodControlName = "Android";
        public const string UI_AndroidContextMenuControlName = "Android Context Menu";
        public const string UI_AndroidPanelControlName = "Android Panel";
        public const string UI_AndroidPivotPanelControlName = "Android Pivot Panel";
        public const string UI_BarChartControlName = "Bar Chart";
        public const string UI_BreadcrumbsControlName = "Breadcrumbs";
        public const string UI_BrowserWindowControlName = "Browser Window";
        public const string UI_ButtonBarControlName = "Button Bar";
        public const string UI_ButtonControlName = "Button";
        public const string UI_CalendarControlName = "Calendar";
        public const string UI_CanvasPanelControlName = "Canvas Panel";
        public const string UI_CharmsBarClockControlName = "Charms Bar Clock";
        /// <summary>
        /// Compare with the id "CheckBox": the name differs only by the space, which is why ids and
        /// names must never be used in place of each other.
        /// </summary>
        public const string UI_CheckBoxControlName = "Check Box";
        public const string UI_CheckBoxGroupControlName = "Check Box Group";
        public const string UI_ClockControlName = "Clock";
        public const string UI_ColorPickerControlName = "Color Picker";
        public const string UI_ColumnChartControlName = "Column Chart";
        public const string UI_ComboBoxControlName = "Combo Box";
        public const string UI_CoverFlowControlName = "Cover Flow";
        public const string UI_DataGridControlName = "Data Grid";
        public const string UI_DatePickerControlName = "Date Picker";
        public const string UI_DigitalClockControlName = "Digital Clock";
        public const string UI_Editable_Label_ControlName = "Editable Label";
        public const string UI_FormattingToolBarControlName = "Formatting Tool Bar";
        public const string UI_GanttControlName = "Gantt";
        public const string UI_GeometricShapeName = "Geometric Shape";
        public const string UI_GroupBoxControlName = "Group Box";
        public const string UI_GroupControlName = "Group";
        public const string UI_HelpButtonControlName = "Help Button";
        public const string UI_HorizontalCurlyBraceControlName = "Horizontal Curly Brace";
        public const string UI_HorizontalRuleControlName = "Horizontal Rule";
        public const string UI_HorizontalScrollBarControlName = "Horizontal Scroll Bar";
        public const string UI_HorizontalSliderControlName = "Horizontal Slider";
        public const string UI_HorizontalSplitterControlName = "Horizontal Splitter";
        public const string UI_HorizontalTabControlName = "Horizontal Tab Control";
        public const string UI_IPadAdressBarName = "IPad Adress Bar";
        public const string UI_IPadArrowItemListName = "IPad Arrow Item List";
        public const string UI_IPadControlName = "IPad";
        public const string UI_IPadHeaderControlName = "IPad Header";
        public const string UI_IPadMenuControlName = "IPad Menu";
        public const string UI_IPadOptionMenuName = "IPad Option Menu";
        public const string UI_IPadSearchName = "IPad Search";
        public const string UI_IPadTimePanelControlName = "IPad Time Panel";
        public const string UI_IPadUnlockerName = "IPad Unlocker";
        public const string UI_IPhoneControlName = "IPhone";
        public const string UI_IPhoneKeyBoardControlName = "IPhone Key Board";
        public const string UI_IPhonePickerControlName = "IPhone Picker";
        public const string UI_IconAndTextControlName = "Icon And Text";
        public const string UI_IconControlName = "Icon";
        public const string UI_ImageControlName = "Image";
        public const string UI_ImageViewerName = "Image Viewer";
        public const string UI_ItemListName = "Item List";
        /// <summary>
        /// The Label2 and Label3 defaults follow their id values, "Title" and "SubTitle", not the
        /// identifiers; the Label3 name adds a space, "Sub Title".
        /// </summary>
        public const string UI_Label2ControlName = "Title";
        public const string UI_Label3ControlName = "Sub Title";
        public const string UI_LabelControlName = "Label";
        public const string UI_LineChartControlName = "Line Chart";
        public const string UI_LinkBarControlName = "Link Bar";
        public const string UI_LinkLabelControlName = "Link Label";
        public const string UI_MapNavigatorName = "Map Navigator";
        public const string UI_MenuBarControlName = "Menu Bar";
        public const string UI_MetroCheckBoxControlName = "Metro Check Box";
        public const string UI_MetroListBoxControlName = "Metro List Box";
        public const string UI_ModalScreenControlName = "Modal Screen";
        public const string UI_MultiLineButtonControlName = "Multi Line Button";
        public const string UI_NumericStepperControlName = "Numeric Stepper";
        public const string UI_OnOffSwitchControlName = "On Off Switch";
        public const string UI_ParagraphOfTextControlName = "Paragraph Of Text";
        public const string UI_PhoneNumberControlName = "Phone Number";
        public const string UI_PieChartControlName = "Pie Chart";
        public const string UI_PlayBackControlName = "Play Back";
        public const string UI_PointyButtonControlName = "Pointy Button";
        public const string UI_ProgressBarControlName = "Progress Bar";
        /// <summary>
        /// Pairs with the id value "Callout" of UI_QuoteCalloutControl; the name and the id carry
        /// the same text.
        /// </summary>
        public const string UI_QuoteCalloutControlName = "Callout";
        public const string UI_RadioButtonControlName = "Radio Button";
        public const string UI_RadioButtonGroupControlName = "Radio Button Group";
        public const string UI_RadioMenuName = "Radio Menu";
        public const string UI_RatingControlName = "Rating Control";
        public const string UI_RedXControlName = "Red X";
        public const string UI_ScheduleControlName = "Schedule";
        public const string UI_ScratchOutControlName = "Scratch Out";
        public const string UI_SearchControlName = "Search";
        public const string UI_SiteMapName = "Site Map";
        public const string UI_SticktyNoteControlName = "Sticky Note";
        public const string UI_StreetMapName = "Street Map";
        public const string UI_TagCloudControlName = "Tag Cloud";
        /// <summary>
        /// Follows the id value "TextArea", not the identifier's TextBox.
        /// </summary>
        public const string UI_TextBoxControlName = "Text Area";
        public const string UI_TextInputControlName = "Text Input";
        public const string UI_ToolTipControlName = "Tool Tip";
        public const string UI_TreeViewControlName = "Tree View";
        public const string UI_VerticalCurlyBraceControlName = "Vertical Curly Brace";
        public const string UI_VerticalRuleControlName = "Vertical Rule";
        public const string UI_VerticalScrollBarControlName = "Vertical Scroll Bar";
        public const string UI_VerticalSliderControlName = "Vertical Slider";
        public const string UI_VerticalSplitterControlName = "Vertical Splitter";
        public const string UI_VerticalTabControlName = "Vertical Tab Control";
        public const string UI_VideoPlayerControlName = "Video Player";
        public const string UI_VolumeSliderControlName = "Volume Slider";
        public const string UI_WebCameraControlName = "Web Camera";
        public const string UI_WindowControlName = "Window";
        public const string UI_WindowsPhoneControlName = "Windows Phone";
        public const string UI_WindowsTabletControlName = "Windows Tablet";
        public const string UI_WizardControlName = "Wizard";
        /// <summary>
        /// From here to the end the names stand after the alphabetical run. Several drop the
        /// Control word from the identifier, such as UI_ContextMenuName, UI_MetroAppToolBarName and
        /// UI_WindowsPhonePivotPanelName, so a search by pattern alone misses them.
        /// </summary>
        public const string UI_BlackBerryControlName = "Black Berry";
        public const string UI_ContextMenuName = "Context Menu";
        public const string UI_IPadRecentMenuControlName = "IPad Recent Menu";
        public const string UI_MetroAppToolBarName = "Metro App Tool Bar";
        public const string UI_MobileSearchControlName = "Mobile Search";
        public const string UI_VerticalNumericStepperName = "Vertical Numeric Stepper";
        public const string UI_WindowsPhonePanoramaPanelName = "Windows Phone Panorama Panel";
        public const string UI_WindowsPhonePivotPanelName = "Windows Phone Pivot Panel";
        /// <summary>
        /// Pairs with YellowCallout, the one unprefixed id here that has a default name.
        /// </summary>
        public const string UI_YellowCalloutName = "Yellow Callout";

        /// <summary>
        /// Name of the placeholder item that menu-like controls keep for adding a new entry.
        /// </summary>
        public const string NewButton = "NewButton";

        /// <summary>
        /// Path prefix of the built-in images (see ImageFactory).
        /// </summary>
        public const string ImagesPlaceSolder = "/Images;component/TeldeRex/assets";

        /// <summary>
        /// Depth marker of a site-map line; one is put before every line so that all lines sit
        /// below a single root item.
        /// </summary>
        public const string tmagicuser = "-";

        /// <summary>
        /// Four state words, used exactly as spelled. Any comparison with == or string.Equals
        /// without an ignore-case option matches only this casing, so "enabled" would not equal
        /// enableuser.
        /// </summary>
        public const string enableuser = "Enabled";
        /// <summary>
        /// Differs from enableuser only by the prefix "Dis"; keep the pair in step if either value
        /// changes.
        /// </summary>
        public const string disableuser = "Disabled";
        /// <summary>
        /// Holds "Checked", with a capital C like the other three state words.
        /// </summary>
        public const string checkeduser = "Checked";
        /// <summary>
        /// The identifier is used as it stands; its value is "Unchecked", the counterpart of
        /// checkeduser.
        /// </summary>
        public const string unchekceduser = "Unchecked";
    }
}
