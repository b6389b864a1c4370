namespace Dorrezo.FormDesigner.FormElements
{
    using System.ComponentModel;
    using System.Reflection;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    internal class SR
    {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal SR()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Dorrezo.FormDesigner.FormElements.SR", typeof(SR).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static string AbstractBinding_CannotAttachTo
        {
            get
            {
                return ResourceManager.GetString("AbstractBinding_CannotAttachTo", resourceCulture);
            }
        }

        internal static string AbstractBinding_EnumNotSupported
        {
            get
            {
                return ResourceManager.GetString("AbstractBinding_EnumNotSupported", resourceCulture);
            }
        }

        internal static string AbstractBinding_NoDataFound
        {
            get
            {
                return ResourceManager.GetString("AbstractBinding_NoDataFound", resourceCulture);
            }
        }

        internal static string AbstractBinding_NoExampleDataFound
        {
            get
            {
                return ResourceManager.GetString("AbstractBinding_NoExampleDataFound", resourceCulture);
            }
        }

        internal static string AbstractBinding_PropertyIsReadonly
        {
            get
            {
                return ResourceManager.GetString("AbstractBinding_PropertyIsReadonly", resourceCulture);
            }
        }

        internal static string AbstractShape_BorderType_Invalid_Value
        {
            get
            {
                return ResourceManager.GetString("AbstractShape_BorderType_Invalid_Value", resourceCulture);
            }
        }

        internal static string Assembler_FepIsNull
        {
            get
            {
                return ResourceManager.GetString("Assembler_FepIsNull", resourceCulture);
            }
        }

        internal static string Assembler_ServiceProviderIsNull
        {
            get
            {
                return ResourceManager.GetString("Assembler_ServiceProviderIsNull", resourceCulture);
            }
        }

        internal static string BindindDirection_InvalidValue
        {
            get
            {
                return ResourceManager.GetString("BindindDirection_InvalidValue", resourceCulture);
            }
        }

        internal static string Binding_Surename_ExampleValue
        {
            get
            {
                return ResourceManager.GetString("Binding_Surename_ExampleValue", resourceCulture);
            }
        }

        internal static string Binding_SurenameForename_ExampleValue
        {
            get
            {
                return ResourceManager.GetString("Binding_SurenameForename_ExampleValue", resourceCulture);
            }
        }

        internal static string BindingAssembler_CouldNotInitializeService
        {
            get
            {
                return ResourceManager.GetString("BindingAssembler_CouldNotInitializeService", resourceCulture);
            }
        }

        internal static string BindingAssembler_InvalidSchema
        {
            get
            {
                return ResourceManager.GetString("BindingAssembler_InvalidSchema", resourceCulture);
            }
        }

        internal static string BindingAssembler_XmlValidationFailed
        {
            get
            {
                return ResourceManager.GetString("BindingAssembler_XmlValidationFailed", resourceCulture);
            }
        }

        internal static string Category_Administrational
        {
            get
            {
                return ResourceManager.GetString("Category_Administrational", resourceCulture);
            }
        }

        internal static string Category_Appearance
        {
            get
            {
                return ResourceManager.GetString("Category_Appearance", resourceCulture);
            }
        }

        internal static string Category_Behavior
        {
            get
            {
                return ResourceManager.GetString("Category_Behavior", resourceCulture);
            }
        }

        internal static string Category_Data
        {
            get
            {
                return ResourceManager.GetString("Category_Data", resourceCulture);
            }
        }

        internal static string Category_Layout
        {
            get
            {
                return ResourceManager.GetString("Category_Layout", resourceCulture);
            }
        }

        internal static string Category_Misc
        {
            get
            {
                return ResourceManager.GetString("Category_Misc", resourceCulture);
            }
        }

        internal static string Category_Print
        {
            get
            {
                return ResourceManager.GetString("Category_Print", resourceCulture);
            }
        }

        internal static string CollectionBaseElementShared_PreSelectedIndex_Description
        {
            get
            {
                return ResourceManager.GetString("CollectionBaseElementShared_PreSelectedIndex_Description", resourceCulture);
            }
        }

        internal static string CollectionBaseElementShared_PreSelectedIndex_DisplayName
        {
            get
            {
                return ResourceManager.GetString("CollectionBaseElementShared_PreSelectedIndex_DisplayName", resourceCulture);
            }
        }

        internal static string DiagnosesoSelector_NoDiagnosisSelectable
        {
            get
            {
                return ResourceManager.GetString("DiagnosesoSelector_NoDiagnosisSelectable", resourceCulture);
            }
        }

        internal static string DiagnosesSelector_Date
        {
            get
            {
                return ResourceManager.GetString("DiagnosesSelector_Date", resourceCulture);
            }
        }

        internal static string DiagnosesSelector_Diagnose
        {
            get
            {
                return ResourceManager.GetString("DiagnosesSelector_Diagnose", resourceCulture);
            }
        }

        internal static string DiagnosesSelector_DiagnosisSureness_Long
        {
            get
            {
                return ResourceManager.GetString("DiagnosesSelector_DiagnosisSureness_Long", resourceCulture);
            }
        }

        internal static string DiagnosesSelector_DiagnosisSureness_Short
        {
            get
            {
                return ResourceManager.GetString("DiagnosesSelector_DiagnosisSureness_Short", resourceCulture);
            }
        }

        internal static string DiagnosesSelector_IcdCode
        {
            get
            {
                return ResourceManager.GetString("DiagnosesSelector_IcdCode", resourceCulture);
            }
        }

        internal static string DiagnosesSelector_SelectNoDiagnosis
        {
            get
            {
                return ResourceManager.GetString("DiagnosesSelector_SelectNoDiagnosis", resourceCulture);
            }
        }

        internal static string DiagnosesSelector_SideLocalization_Long
        {
            get
            {
                return ResourceManager.GetString("DiagnosesSelector_SideLocalization_Long", resourceCulture);
            }
        }

        internal static string DiagnosesSelector_SideLocalization_Short
        {
            get
            {
                return ResourceManager.GetString("DiagnosesSelector_SideLocalization_Short", resourceCulture);
            }
        }

        internal static string DiagnosisSelector_PrimaryDiagnosisNeeded
        {
            get
            {
                return ResourceManager.GetString("DiagnosisSelector_PrimaryDiagnosisNeeded", resourceCulture);
            }
        }

        internal static string DiagnosisSureness_A
        {
            get
            {
                return ResourceManager.GetString("DiagnosisSureness_A", resourceCulture);
            }
        }

        internal static string DiagnosisSureness_G
        {
            get
            {
                return ResourceManager.GetString("DiagnosisSureness_G", resourceCulture);
            }
        }

        internal static string DiagnosisSureness_V
        {
            get
            {
                return ResourceManager.GetString("DiagnosisSureness_V", resourceCulture);
            }
        }

        internal static string DiagnosisSureness_Z
        {
            get
            {
                return ResourceManager.GetString("DiagnosisSureness_Z", resourceCulture);
            }
        }

        internal static string Enum_InvalidEnumValue
        {
            get
            {
                return ResourceManager.GetString("Enum_InvalidEnumValue", resourceCulture);
            }
        }

        internal static string ExceptionOccuredWhileCreatingConverter
        {
            get
            {
                return ResourceManager.GetString("ExceptionOccuredWhileCreatingConverter", resourceCulture);
            }
        }

        internal static string FileBasedBindingAssembler_NoBindingFileFound
        {
            get
            {
                return ResourceManager.GetString("FileBasedBindingAssembler_NoBindingFileFound", resourceCulture);
            }
        }

        internal static string FileBasedBindingAssemblyer_CouldntLoadSchema
        {
            get
            {
                return ResourceManager.GetString("FileBasedBindingAssemblyer_CouldntLoadSchema", resourceCulture);
            }
        }

        internal static string FormElementProviderFactory_Undefinied_Enum_Value
        {
            get
            {
                return ResourceManager.GetString("FormElementProviderFactory_Undefinied_Enum_Value", resourceCulture);
            }
        }

        internal static string FormElementShared_NameValidationServiceMissing
        {
            get
            {
                return ResourceManager.GetString("FormElementShared_NameValidationServiceMissing", resourceCulture);
            }
        }

        internal static string ICheckbox
        {
            get
            {
                return ResourceManager.GetString("ICheckbox", resourceCulture);
            }
        }

        internal static string ICheckbox_Checked
        {
            get
            {
                return ResourceManager.GetString("ICheckbox_Checked", resourceCulture);
            }
        }

        internal static string ICombobox
        {
            get
            {
                return ResourceManager.GetString("ICombobox", resourceCulture);
            }
        }

        internal static string ICombobox_Items
        {
            get
            {
                return ResourceManager.GetString("ICombobox_Items", resourceCulture);
            }
        }

        internal static string ICombobox_Items_Description
        {
            get
            {
                return ResourceManager.GetString("ICombobox_Items_Description", resourceCulture);
            }
        }

        internal static string IDateTimePicker
        {
            get
            {
                return ResourceManager.GetString("IDateTimePicker", resourceCulture);
            }
        }

        internal static string IDateTimePicker_FormatException
        {
            get
            {
                return ResourceManager.GetString("IDateTimePicker_FormatException", resourceCulture);
            }
        }

        internal static string IDateTimePicker_FormatString
        {
            get
            {
                return ResourceManager.GetString("IDateTimePicker_FormatString", resourceCulture);
            }
        }

        internal static string IDateTimePicker_FormatString_Description
        {
            get
            {
                return ResourceManager.GetString("IDateTimePicker_FormatString_Description", resourceCulture);
            }
        }

        internal static string IDateTimePicker_IsNullable
        {
            get
            {
                return ResourceManager.GetString("IDateTimePicker_IsNullable", resourceCulture);
            }
        }

        internal static string IDateTimePicker_IsNullable_Description
        {
            get
            {
                return ResourceManager.GetString("IDateTimePicker_IsNullable_Description", resourceCulture);
            }
        }

        internal static string IDateTimePicker_SelectedDate
        {
            get
            {
                return ResourceManager.GetString("IDateTimePicker_SelectedDate", resourceCulture);
            }
        }

        internal static string IDateTimePicker_SelectedDate_Description
        {
            get
            {
                return ResourceManager.GetString("IDateTimePicker_SelectedDate_Description", resourceCulture);
            }
        }

        internal static string IDiagnosesSelector
        {
            get
            {
                return ResourceManager.GetString("IDiagnosesSelector", resourceCulture);
            }
        }

        internal static string IDiagnosesSelector_DiagnosisPermitted
        {
            get
            {
                return ResourceManager.GetString("IDiagnosesSelector_DiagnosisPermitted", resourceCulture);
            }
        }

        internal static string IDiagnosesSelector_SelectorMode
        {
            get
            {
                return ResourceManager.GetString("IDiagnosesSelector_SelectorMode", resourceCulture);
            }
        }

        internal static string IDiagnosesSelector_SelectorMode_Description
        {
            get
            {
                return ResourceManager.GetString("IDiagnosesSelector_SelectorMode_Description", resourceCulture);
            }
        }

        internal static string IFormElement_Anchor
        {
            get
            {
                return ResourceManager.GetString("IFormElement_Anchor", resourceCulture);
            }
        }

        internal static string IFormElement_BackColor
        {
            get
            {
                return ResourceManager.GetString("IFormElement_BackColor", resourceCulture);
            }
        }

        internal static string IFormElement_BackgroundImage
        {
            get
            {
                return ResourceManager.GetString("IFormElement_BackgroundImage", resourceCulture);
            }
        }

        internal static string IFormElement_BackgroundImageLayout
        {
            get
            {
                return ResourceManager.GetString("IFormElement_BackgroundImageLayout", resourceCulture);
            }
        }

        internal static string IFormElement_CustomizedPrinting
        {
            get
            {
                return ResourceManager.GetString("IFormElement_CustomizedPrinting", resourceCulture);
            }
        }

        internal static string IFormElement_CustomizedPrinting_Description
        {
            get
            {
                return ResourceManager.GetString("IFormElement_CustomizedPrinting_Description", resourceCulture);
            }
        }

        internal static string IFormElement_DataBinding
        {
            get
            {
                return ResourceManager.GetString("IFormElement_DataBinding", resourceCulture);
            }
        }

        internal static string IFormElement_DataBinding_Description
        {
            get
            {
                return ResourceManager.GetString("IFormElement_DataBinding_Description", resourceCulture);
            }
        }

        internal static string IFormElement_DataType
        {
            get
            {
                return ResourceManager.GetString("IFormElement_DataType", resourceCulture);
            }
        }

        internal static string IFormElement_DataType_Description
        {
            get
            {
                return ResourceManager.GetString("IFormElement_DataType_Description", resourceCulture);
            }
        }

        internal static string IFormElement_Dock
        {
            get
            {
                return ResourceManager.GetString("IFormElement_Dock", resourceCulture);
            }
        }

        internal static string IFormElement_Font
        {
            get
            {
                return ResourceManager.GetString("IFormElement_Font", resourceCulture);
            }
        }

        internal static string IFormElement_Font_Description
        {
            get
            {
                return ResourceManager.GetString("IFormElement_Font_Description", resourceCulture);
            }
        }

        internal static string IFormElement_Location
        {
            get
            {
                return ResourceManager.GetString("IFormElement_Location", resourceCulture);
            }
        }

        internal static string IFormElement_Name
        {
            get
            {
                return ResourceManager.GetString("IFormElement_Name", resourceCulture);
            }
        }

        internal static string IFormElement_Name_Description
        {
            get
            {
                return ResourceManager.GetString("IFormElement_Name_Description", resourceCulture);
            }
        }

        internal static string IFormElement_PrintLocation
        {
            get
            {
                return ResourceManager.GetString("IFormElement_PrintLocation", resourceCulture);
            }
        }

        internal static string IFormElement_PrintLocation_Description
        {
            get
            {
                return ResourceManager.GetString("IFormElement_PrintLocation_Description", resourceCulture);
            }
        }

        internal static string IFormElement_PrintSize
        {
            get
            {
                return ResourceManager.GetString("IFormElement_PrintSize", resourceCulture);
            }
        }

        internal static string IFormElement_PrintSize_Description
        {
            get
            {
                return ResourceManager.GetString("IFormElement_PrintSize_Description", resourceCulture);
            }
        }

        internal static string IFormElement_Size
        {
            get
            {
                return ResourceManager.GetString("IFormElement_Size", resourceCulture);
            }
        }

        internal static string IFormElement_TabIndex
        {
            get
            {
                return ResourceManager.GetString("IFormElement_TabIndex", resourceCulture);
            }
        }

        internal static string IFormElement_TabIndex_Description
        {
            get
            {
                return ResourceManager.GetString("IFormElement_TabIndex_Description", resourceCulture);
            }
        }

        internal static string IFormElement_Text
        {
            get
            {
                return ResourceManager.GetString("IFormElement_Text", resourceCulture);
            }
        }

        internal static string IImagebox
        {
            get
            {
                return ResourceManager.GetString("IImagebox", resourceCulture);
            }
        }

        internal static string ILabel
        {
            get
            {
                return ResourceManager.GetString("ILabel", resourceCulture);
            }
        }

        internal static string ILabel_FormatString_Description
        {
            get
            {
                return ResourceManager.GetString("ILabel_FormatString_Description", resourceCulture);
            }
        }

        internal static string ILabel_FormatString_DisplayName
        {
            get
            {
                return ResourceManager.GetString("ILabel_FormatString_DisplayName", resourceCulture);
            }
        }

        internal static string IListbox
        {
            get
            {
                return ResourceManager.GetString("IListbox", resourceCulture);
            }
        }

        internal static string IListbox_Items
        {
            get
            {
                return ResourceManager.GetString("IListbox_Items", resourceCulture);
            }
        }

        internal static string ImageConverter_Image
        {
            get
            {
                return ResourceManager.GetString("ImageConverter_Image", resourceCulture);
            }
        }

        internal static string IMultiLineTextbox
        {
            get
            {
                return ResourceManager.GetString("IMultiLineTextbox", resourceCulture);
            }
        }

        internal static string InvalidPageNumber
        {
            get
            {
                return ResourceManager.GetString("InvalidPageNumber", resourceCulture);
            }
        }

        internal static string IPage
        {
            get
            {
                return ResourceManager.GetString("IPage", resourceCulture);
            }
        }

        internal static string IPage_AutoScroll
        {
            get
            {
                return ResourceManager.GetString("IPage_AutoScroll", resourceCulture);
            }
        }

        internal static string IPart
        {
            get
            {
                return ResourceManager.GetString("IPart", resourceCulture);
            }
        }

        internal static string IPart_DataIsImmutable
        {
            get
            {
                return ResourceManager.GetString("IPart_DataIsImmutable", resourceCulture);
            }
        }

        internal static string IPart_DataIsImmutable_Description
        {
            get
            {
                return ResourceManager.GetString("IPart_DataIsImmutable_Description", resourceCulture);
            }
        }

        internal static string IPart_IsDesignerImmutable
        {
            get
            {
                return ResourceManager.GetString("IPart_IsDesignerImmutable", resourceCulture);
            }
        }

        internal static string IPart_IsDesignerImmutable_Description
        {
            get
            {
                return ResourceManager.GetString("IPart_IsDesignerImmutable_Description", resourceCulture);
            }
        }

        internal static string IPart_Landscape
        {
            get
            {
                return ResourceManager.GetString("IPart_Landscape", resourceCulture);
            }
        }

        internal static string IPart_Landscape_Description
        {
            get
            {
                return ResourceManager.GetString("IPart_Landscape_Description", resourceCulture);
            }
        }

        internal static string IPart_PartNr
        {
            get
            {
                return ResourceManager.GetString("IPart_PartNr", resourceCulture);
            }
        }

        internal static string IPart_PrintBackground
        {
            get
            {
                return ResourceManager.GetString("IPart_PrintBackground", resourceCulture);
            }
        }

        internal static string IPart_PrintBackground_Description
        {
            get
            {
                return ResourceManager.GetString("IPart_PrintBackground_Description", resourceCulture);
            }
        }

        internal static string IPart_ValidFrom
        {
            get
            {
                return ResourceManager.GetString("IPart_ValidFrom", resourceCulture);
            }
        }

        internal static string IPart_ValidFrom_Description
        {
            get
            {
                return ResourceManager.GetString("IPart_ValidFrom_Description", resourceCulture);
            }
        }

        internal static string IRadiobutton
        {
            get
            {
                return ResourceManager.GetString("IRadiobutton", resourceCulture);
            }
        }

        internal static string IRadiobutton_Checked_Description
        {
            get
            {
                return ResourceManager.GetString("IRadiobutton_Checked_Description", resourceCulture);
            }
        }

        internal static string IRadiobutton_Group
        {
            get
            {
                return ResourceManager.GetString("IRadiobutton_Group", resourceCulture);
            }
        }

        internal static string IRadiobutton_Group_Description
        {
            get
            {
                return ResourceManager.GetString("IRadiobutton_Group_Description", resourceCulture);
            }
        }

        internal static string IRadiobutton_Value
        {
            get
            {
                return ResourceManager.GetString("IRadiobutton_Value", resourceCulture);
            }
        }

        internal static string IRadiobutton_Value_Cannot_Be_Changed
        {
            get
            {
                return ResourceManager.GetString("IRadiobutton_Value_Cannot_Be_Changed", resourceCulture);
            }
        }

        internal static string IRadiobutton_Value_Description
        {
            get
            {
                return ResourceManager.GetString("IRadiobutton_Value_Description", resourceCulture);
            }
        }

        internal static string IRectangle
        {
            get
            {
                return ResourceManager.GetString("IRectangle", resourceCulture);
            }
        }

        internal static string IRectangle_DrawBottomBorder
        {
            get
            {
                return ResourceManager.GetString("IRectangle_DrawBottomBorder", resourceCulture);
            }
        }

        internal static string IRectangle_DrawBottomBorder_Description
        {
            get
            {
                return ResourceManager.GetString("IRectangle_DrawBottomBorder_Description", resourceCulture);
            }
        }

        internal static string IRectangle_DrawLeftBorder
        {
            get
            {
                return ResourceManager.GetString("IRectangle_DrawLeftBorder", resourceCulture);
            }
        }

        internal static string IRectangle_DrawLeftBorder_Description
        {
            get
            {
                return ResourceManager.GetString("IRectangle_DrawLeftBorder_Description", resourceCulture);
            }
        }

        internal static string IRectangle_DrawRightBorder
        {
            get
            {
                return ResourceManager.GetString("IRectangle_DrawRightBorder", resourceCulture);
            }
        }

        internal static string IRectangle_DrawRightBorder_Description
        {
            get
            {
                return ResourceManager.GetString("IRectangle_DrawRightBorder_Description", resourceCulture);
            }
        }

        internal static string IRectangle_DrawTopBorder
        {
            get
            {
                return ResourceManager.GetString("IRectangle_DrawTopBorder", resourceCulture);
            }
        }

        internal static string IRectangle_DrawTopBorder_Description
        {
            get
            {
                return ResourceManager.GetString("IRectangle_DrawTopBorder_Description", resourceCulture);
            }
        }

        internal static string IShape_BorderColor
        {
            get
            {
                return ResourceManager.GetString("IShape_BorderColor", resourceCulture);
            }
        }

        internal static string IShape_BorderColor_Description
        {
            get
            {
                return ResourceManager.GetString("IShape_BorderColor_Description", resourceCulture);
            }
        }

        internal static string IShape_BorderType
        {
            get
            {
                return ResourceManager.GetString("IShape_BorderType", resourceCulture);
            }
        }

        internal static string IShape_BorderType_Description
        {
            get
            {
                return ResourceManager.GetString("IShape_BorderType_Description", resourceCulture);
            }
        }

        internal static string ITextbox
        {
            get
            {
                return ResourceManager.GetString("ITextbox", resourceCulture);
            }
        }

        internal static string ITextbox_AutoComplete
        {
            get
            {
                return ResourceManager.GetString("ITextbox_AutoComplete", resourceCulture);
            }
        }

        internal static string ITextbox_AutoComplete_Description
        {
            get
            {
                return ResourceManager.GetString("ITextbox_AutoComplete_Description", resourceCulture);
            }
        }

        internal static string ITextbox_AutoCompleteCollection
        {
            get
            {
                return ResourceManager.GetString("ITextbox_AutoCompleteCollection", resourceCulture);
            }
        }

        internal static string ITextbox_AutoCompleteCollection_Description
        {
            get
            {
                return ResourceManager.GetString("ITextbox_AutoCompleteCollection_Description", resourceCulture);
            }
        }

        internal static string ITextbox_Border
        {
            get
            {
                return ResourceManager.GetString("ITextbox_Border", resourceCulture);
            }
        }

        internal static string ITextbox_Border_Description
        {
            get
            {
                return ResourceManager.GetString("ITextbox_Border_Description", resourceCulture);
            }
        }

        internal static string ITransparentCheckbox
        {
            get
            {
                return ResourceManager.GetString("ITransparentCheckbox", resourceCulture);
            }
        }

        internal static string ITransparentCheckbox_CheckChar_Description
        {
            get
            {
                return ResourceManager.GetString("ITransparentCheckbox_CheckChar_Description", resourceCulture);
            }
        }

        internal static string ITransparentCheckbox_CheckChar_DisplayName
        {
            get
            {
                return ResourceManager.GetString("ITransparentCheckbox_CheckChar_DisplayName", resourceCulture);
            }
        }

        internal static string ITransparentCheckbox_InvalidCheckChar
        {
            get
            {
                return ResourceManager.GetString("ITransparentCheckbox_InvalidCheckChar", resourceCulture);
            }
        }

        internal static string ITransparentRadiobutton
        {
            get
            {
                return ResourceManager.GetString("ITransparentRadiobutton", resourceCulture);
            }
        }

        internal static string ITransparentRadiobutton_IsNullable
        {
            get
            {
                return ResourceManager.GetString("ITransparentRadiobutton_IsNullable", resourceCulture);
            }
        }

        internal static string ITransparentRadiobutton_IsNullable_Description
        {
            get
            {
                return ResourceManager.GetString("ITransparentRadiobutton_IsNullable_Description", resourceCulture);
            }
        }

        internal static string MAP_AnchorStyles_Bottom
        {
            get
            {
                return ResourceManager.GetString("MAP_AnchorStyles_Bottom", resourceCulture);
            }
        }

        internal static string MAP_AnchorStyles_Left
        {
            get
            {
                return ResourceManager.GetString("MAP_AnchorStyles_Left", resourceCulture);
            }
        }

        internal static string MAP_AnchorStyles_None
        {
            get
            {
                return ResourceManager.GetString("MAP_AnchorStyles_None", resourceCulture);
            }
        }

        internal static string MAP_AnchorStyles_Right
        {
            get
            {
                return ResourceManager.GetString("MAP_AnchorStyles_Right", resourceCulture);
            }
        }

        internal static string MAP_AnchorStyles_Top
        {
            get
            {
                return ResourceManager.GetString("MAP_AnchorStyles_Top", resourceCulture);
            }
        }

        internal static string MAP_Boolean_false
        {
            get
            {
                return ResourceManager.GetString("MAP_Boolean_false", resourceCulture);
            }
        }

        internal static string MAP_Boolean_true
        {
            get
            {
                return ResourceManager.GetString("MAP_Boolean_true", resourceCulture);
            }
        }

        internal static string MAP_BorderSizeType_Large
        {
            get
            {
                return ResourceManager.GetString("MAP_BorderSizeType_Large", resourceCulture);
            }
        }

        internal static string MAP_BorderSizeType_Middle
        {
            get
            {
                return ResourceManager.GetString("MAP_BorderSizeType_Middle", resourceCulture);
            }
        }

        internal static string MAP_BorderSizeType_None
        {
            get
            {
                return ResourceManager.GetString("MAP_BorderSizeType_None", resourceCulture);
            }
        }

        internal static string MAP_BorderSizeType_Small
        {
            get
            {
                return ResourceManager.GetString("MAP_BorderSizeType_Small", resourceCulture);
            }
        }

        internal static string MAP_BorderSizeType_VeryLarge
        {
            get
            {
                return ResourceManager.GetString("MAP_BorderSizeType_VeryLarge", resourceCulture);
            }
        }

        internal static string MAP_BorderSizeType_VerySmall
        {
            get
            {
                return ResourceManager.GetString("MAP_BorderSizeType_VerySmall", resourceCulture);
            }
        }

        internal static string MAP_DatatType_Decimal
        {
            get
            {
                return ResourceManager.GetString("MAP_DatatType_Decimal", resourceCulture);
            }
        }

        internal static string MAP_DataType_Boolean
        {
            get
            {
                return ResourceManager.GetString("MAP_DataType_Boolean", resourceCulture);
            }
        }

        internal static string MAP_DataType_DateTime
        {
            get
            {
                return ResourceManager.GetString("MAP_DataType_DateTime", resourceCulture);
            }
        }

        internal static string MAP_DataType_Integer
        {
            get
            {
                return ResourceManager.GetString("MAP_DataType_Integer", resourceCulture);
            }
        }

        internal static string MAP_DataType_None
        {
            get
            {
                return ResourceManager.GetString("MAP_DataType_None", resourceCulture);
            }
        }

        internal static string MAP_DataType_String
        {
            get
            {
                return ResourceManager.GetString("MAP_DataType_String", resourceCulture);
            }
        }

        internal static string MAP_DockStyle_Bottom
        {
            get
            {
                return ResourceManager.GetString("MAP_DockStyle_Bottom", resourceCulture);
            }
        }

        internal static string MAP_DockStyle_Fill
        {
            get
            {
                return ResourceManager.GetString("MAP_DockStyle_Fill", resourceCulture);
            }
        }

        internal static string MAP_DockStyle_Left
        {
            get
            {
                return ResourceManager.GetString("MAP_DockStyle_Left", resourceCulture);
            }
        }

        internal static string MAP_DockStyle_None
        {
            get
            {
                return ResourceManager.GetString("MAP_DockStyle_None", resourceCulture);
            }
        }

        internal static string MAP_DockStyle_Right
        {
            get
            {
                return ResourceManager.GetString("MAP_DockStyle_Right", resourceCulture);
            }
        }

        internal static string MAP_DockStyle_Top
        {
            get
            {
                return ResourceManager.GetString("MAP_DockStyle_Top", resourceCulture);
            }
        }

        internal static string MAP_ImageLayout_Center
        {
            get
            {
                return ResourceManager.GetString("MAP_ImageLayout_Center", resourceCulture);
            }
        }

        internal static string MAP_ImageLayout_None
        {
            get
            {
                return ResourceManager.GetString("MAP_ImageLayout_None", resourceCulture);
            }
        }

        internal static string MAP_ImageLayout_Stretch
        {
            get
            {
                return ResourceManager.GetString("MAP_ImageLayout_Stretch", resourceCulture);
            }
        }

        internal static string MAP_ImageLayout_Tile
        {
            get
            {
                return ResourceManager.GetString("MAP_ImageLayout_Tile", resourceCulture);
            }
        }

        internal static string MAP_ImageLayout_Zoom
        {
            get
            {
                return ResourceManager.GetString("MAP_ImageLayout_Zoom", resourceCulture);
            }
        }

        internal static string MAP_SelectorMode_AU
        {
            get
            {
                return ResourceManager.GetString("MAP_SelectorMode_AU", resourceCulture);
            }
        }

        internal static string MAP_SelectorMode_Standard
        {
            get
            {
                return ResourceManager.GetString("MAP_SelectorMode_Standard", resourceCulture);
            }
        }

        internal static string NoneBinding
        {
            get
            {
                return ResourceManager.GetString("NoneBinding", resourceCulture);
            }
        }

        internal static string NoneBinding_Description
        {
            get
            {
                return ResourceManager.GetString("NoneBinding_Description", resourceCulture);
            }
        }

        internal static string RadioButtonShared_GroupIsMissing
        {
            get
            {
                return ResourceManager.GetString("RadioButtonShared_GroupIsMissing", resourceCulture);
            }
        }

        internal static string RadioButtonShared_ValueIsMissing
        {
            get
            {
                return ResourceManager.GetString("RadioButtonShared_ValueIsMissing", resourceCulture);
            }
        }

        internal static string SerializedErrorCode_ValueDescriptorMismatch
        {
            get
            {
                return ResourceManager.GetString("SerializedErrorCode_ValueDescriptorMismatch", resourceCulture);
            }
        }

        internal static string SerializerErrorCode_Default
        {
            get
            {
                return ResourceManager.GetString("SerializerErrorCode_Default", resourceCulture);
            }
        }

        internal static string SerializerErrorCode_ErrorDeserializingBinaryContent
        {
            get
            {
                return ResourceManager.GetString("SerializerErrorCode_ErrorDeserializingBinaryContent", resourceCulture);
            }
        }

        internal static string SerializerErrorCode_ExceptionWhileCreatingCollectionValue
        {
            get
            {
                return ResourceManager.GetString("SerializerErrorCode_ExceptionWhileCreatingCollectionValue", resourceCulture);
            }
        }

        internal static string SerializerErrorCode_ExceptionWhileCreatingFormElement
        {
            get
            {
                return ResourceManager.GetString("SerializerErrorCode_ExceptionWhileCreatingFormElement", resourceCulture);
            }
        }

        internal static string SerializerErrorCode_ExceptionWhileCreatingRootElement
        {
            get
            {
                return ResourceManager.GetString("SerializerErrorCode_ExceptionWhileCreatingRootElement", resourceCulture);
            }
        }

        internal static string SerializerErrorCode_IncompletePropertyStructure
        {
            get
            {
                return ResourceManager.GetString("SerializerErrorCode_IncompletePropertyStructure", resourceCulture);
            }
        }

        internal static string SerializerErrorCode_InvalidRootElement
        {
            get
            {
                return ResourceManager.GetString("SerializerErrorCode_InvalidRootElement", resourceCulture);
            }
        }

        internal static string SerializerErrorCode_MissingFormElementName
        {
            get
            {
                return ResourceManager.GetString("SerializerErrorCode_MissingFormElementName", resourceCulture);
            }
        }

        internal static string SerializerErrorCode_NotSupportedImplOfIFormElement
        {
            get
            {
                return ResourceManager.GetString("SerializerErrorCode_NotSupportedImplOfIFormElement", resourceCulture);
            }
        }

        internal static string SerializerErrorCode_UnableToFindPropertyHost
        {
            get
            {
                return ResourceManager.GetString("SerializerErrorCode_UnableToFindPropertyHost", resourceCulture);
            }
        }

        internal static string SerializerErrorCode_UndefinedError
        {
            get
            {
                return ResourceManager.GetString("SerializerErrorCode_UndefinedError", resourceCulture);
            }
        }

        internal static string SerializerErrorCode_UnexpectedComplexNode
        {
            get
            {
                return ResourceManager.GetString("SerializerErrorCode_UnexpectedComplexNode", resourceCulture);
            }
        }

        internal static string SerializerErrorCode_UnrecognizedFormElement
        {
            get
            {
                return ResourceManager.GetString("SerializerErrorCode_UnrecognizedFormElement", resourceCulture);
            }
        }

        internal static string SerializerErrorCode_UnrecognizedPropertySupplied
        {
            get
            {
                return ResourceManager.GetString("SerializerErrorCode_UnrecognizedPropertySupplied", resourceCulture);
            }
        }

        internal static string SerializerErrorCode_UnrecognizedRootFormElement
        {
            get
            {
                return ResourceManager.GetString("SerializerErrorCode_UnrecognizedRootFormElement", resourceCulture);
            }
        }

        internal static string SerializerErrorCode_UnsupportedTypeSupplied
        {
            get
            {
                return ResourceManager.GetString("SerializerErrorCode_UnsupportedTypeSupplied", resourceCulture);
            }
        }

        internal static string SideLocalization_B
        {
            get
            {
                return ResourceManager.GetString("SideLocalization_B", resourceCulture);
            }
        }

        internal static string SideLocalization_L
        {
            get
            {
                return ResourceManager.GetString("SideLocalization_L", resourceCulture);
            }
        }

        internal static string SideLocalization_None
        {
            get
            {
                return ResourceManager.GetString("SideLocalization_None", resourceCulture);
            }
        }

        internal static string SideLocalization_R
        {
            get
            {
                return ResourceManager.GetString("SideLocalization_R", resourceCulture);
            }
        }

        internal static string SimpleBinding_ArgumentException
        {
            get
            {
                return ResourceManager.GetString("SimpleBinding_ArgumentException", resourceCulture);
            }
        }

        internal static string SRBooleanConverter_MappingNotFound
        {
            get
            {
                return ResourceManager.GetString("SRBooleanConverter_MappingNotFound", resourceCulture);
            }
        }

        internal static string SRBooleanConverter_StringNotRecognized
        {
            get
            {
                return ResourceManager.GetString("SRBooleanConverter_StringNotRecognized", resourceCulture);
            }
        }

        internal static string SREnumConverter_EmptyStringException
        {
            get
            {
                return ResourceManager.GetString("SREnumConverter_EmptyStringException", resourceCulture);
            }
        }

        internal static string SREnumConverter_MappingNotFound
        {
            get
            {
                return ResourceManager.GetString("SREnumConverter_MappingNotFound", resourceCulture);
            }
        }

        internal static string SREnumConverter_UnrecognizedValue
        {
            get
            {
                return ResourceManager.GetString("SREnumConverter_UnrecognizedValue", resourceCulture);
            }
        }

        internal static string SRSizeConverter_Height
        {
            get
            {
                return ResourceManager.GetString("SRSizeConverter_Height", resourceCulture);
            }
        }

        internal static string SRSizeConverter_Width
        {
            get
            {
                return ResourceManager.GetString("SRSizeConverter_Width", resourceCulture);
            }
        }

        internal static string SRSizeConverter_WrongType
        {
            get
            {
                return ResourceManager.GetString("SRSizeConverter_WrongType", resourceCulture);
            }
        }

        internal static string TypeDoesntDeriveFromXmlPropertyConverter
        {
            get
            {
                return ResourceManager.GetString("TypeDoesntDeriveFromXmlPropertyConverter", resourceCulture);
            }
        }

        internal static string TypeResolutionsService_Name_Empty_Exception
        {
            get
            {
                return ResourceManager.GetString("TypeResolutionsService_Name_Empty_Exception", resourceCulture);
            }
        }

        internal static string XmlImportBuilder_LoadingOfTypefailed
        {
            get
            {
                return ResourceManager.GetString("XmlImportBuilder_LoadingOfTypefailed", resourceCulture);
            }
        }

        internal static string XmlImportBuilder_MissingTypeAttribute
        {
            get
            {
                return ResourceManager.GetString("XmlImportBuilder_MissingTypeAttribute", resourceCulture);
            }
        }

        internal static string XmlImportBuilder_PropertyDoesntExistOnType
        {
            get
            {
                return ResourceManager.GetString("XmlImportBuilder_PropertyDoesntExistOnType", resourceCulture);
            }
        }

        internal static string XmlImportBuilder_TypeIsNotDerivedFromIFormElement
        {
            get
            {
                return ResourceManager.GetString("XmlImportBuilder_TypeIsNotDerivedFromIFormElement", resourceCulture);
            }
        }

        internal static string XmlImportBuilder_UnknownTypeSpecified
        {
            get
            {
                return ResourceManager.GetString("XmlImportBuilder_UnknownTypeSpecified", resourceCulture);
            }
        }

        internal static string XmlImportBuilder_ValueForPropertyCouldntBeExtracted
        {
            get
            {
                return ResourceManager.GetString("XmlImportBuilder_ValueForPropertyCouldntBeExtracted", resourceCulture);
            }
        }

        internal static string XmlImportBuilder_WrongStructure
        {
            get
            {
                return ResourceManager.GetString("XmlImportBuilder_WrongStructure", resourceCulture);
            }
        }
    }
}
