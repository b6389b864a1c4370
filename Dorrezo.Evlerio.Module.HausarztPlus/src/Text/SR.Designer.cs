using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Resources;

namespace Dorrezo.Evlerio.Module.HausarztPlus.Text
{
  [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
  [DebuggerNonUserCode]
  internal class SR
  {
    private static ResourceManager resourceMan;
    private static CultureInfo resourceCulture;

    internal SR()
    {
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    internal static ResourceManager ResourceManager
    {
      get
      {
        if (SR.resourceMan == null)
          SR.resourceMan = new ResourceManager("Dorrezo.Evlerio.Module.HausarztPlus.Text.SR", typeof (SR).Assembly);
        return SR.resourceMan;
      }
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    internal static CultureInfo Culture
    {
      get => SR.resourceCulture;
      set => SR.resourceCulture = value;
    }

    internal static string BulkLetter_Error
    {
      get => SR.ResourceManager.GetString(nameof (BulkLetter_Error), SR.resourceCulture);
    }

    internal static Bitmap Erase
    {
      get => (Bitmap) SR.ResourceManager.GetObject(nameof (Erase), SR.resourceCulture);
    }

    internal static Icon SearchDoctor_Small
    {
      get => (Icon) SR.ResourceManager.GetObject(nameof (SearchDoctor_Small), SR.resourceCulture);
    }

    internal static Icon Sign_Down
    {
      get => (Icon) SR.ResourceManager.GetObject(nameof (Sign_Down), SR.resourceCulture);
    }

    internal static Icon Sign_Up
    {
      get => (Icon) SR.ResourceManager.GetObject(nameof (Sign_Up), SR.resourceCulture);
    }

    internal static string TextCategoryName_Caption
    {
      get => SR.ResourceManager.GetString(nameof (TextCategoryName_Caption), SR.resourceCulture);
    }

    internal static string TextCategoryName_EnterDescription
    {
      get
      {
        return SR.ResourceManager.GetString(nameof (TextCategoryName_EnterDescription), SR.resourceCulture);
      }
    }

    internal static string TextChain_AddNewEntry
    {
      get => SR.ResourceManager.GetString(nameof (TextChain_AddNewEntry), SR.resourceCulture);
    }

    internal static string TextChainEntry_Caption
    {
      get => SR.ResourceManager.GetString(nameof (TextChainEntry_Caption), SR.resourceCulture);
    }

    internal static string TextChainEntry_EnterDescription
    {
      get => SR.ResourceManager.GetString(nameof (TextChainEntry_EnterDescription), SR.resourceCulture);
    }

    internal static string TextDataDialog_ShortExists
    {
      get => SR.ResourceManager.GetString(nameof (TextDataDialog_ShortExists), SR.resourceCulture);
    }

    internal static string TextEditor_InternalDictionary
    {
      get
      {
        return SR.ResourceManager.GetString(nameof (TextEditor_InternalDictionary), SR.resourceCulture);
      }
    }

    internal static string TextEditor_MoreOptions
    {
      get => SR.ResourceManager.GetString(nameof (TextEditor_MoreOptions), SR.resourceCulture);
    }

    internal static string TextEditor_Options
    {
      get => SR.ResourceManager.GetString(nameof (TextEditor_Options), SR.resourceCulture);
    }

    internal static string TextEditor_SpellUserDicName
    {
      get => SR.ResourceManager.GetString(nameof (TextEditor_SpellUserDicName), SR.resourceCulture);
    }

    internal static string TextEditor_SpellUserDicPath
    {
      get => SR.ResourceManager.GetString(nameof (TextEditor_SpellUserDicPath), SR.resourceCulture);
    }

    internal static string TextEditorView_Title
    {
      get => SR.ResourceManager.GetString(nameof (TextEditorView_Title), SR.resourceCulture);
    }

    internal static string TextFormat_Bold
    {
      get => SR.ResourceManager.GetString(nameof (TextFormat_Bold), SR.resourceCulture);
    }

    internal static string TextFormat_ButtonGroup_Justify
    {
      get
      {
        return SR.ResourceManager.GetString(nameof (TextFormat_ButtonGroup_Justify), SR.resourceCulture);
      }
    }

    internal static string TextFormat_ButtonGroup_Navigation
    {
      get
      {
        return SR.ResourceManager.GetString(nameof (TextFormat_ButtonGroup_Navigation), SR.resourceCulture);
      }
    }

    internal static string TextFormat_ButtonGroup_Style
    {
      get
      {
        return SR.ResourceManager.GetString(nameof (TextFormat_ButtonGroup_Style), SR.resourceCulture);
      }
    }

    internal static string TextFormat_Edit
    {
      get => SR.ResourceManager.GetString(nameof (TextFormat_Edit), SR.resourceCulture);
    }

    internal static string TextFormat_Fields
    {
      get => SR.ResourceManager.GetString(nameof (TextFormat_Fields), SR.resourceCulture);
    }

    internal static string TextFormat_Font
    {
      get => SR.ResourceManager.GetString(nameof (TextFormat_Font), SR.resourceCulture);
    }

    internal static string TextFormat_FontSize
    {
      get => SR.ResourceManager.GetString(nameof (TextFormat_FontSize), SR.resourceCulture);
    }

    internal static string TextFormat_Group_Field
    {
      get => SR.ResourceManager.GetString(nameof (TextFormat_Group_Field), SR.resourceCulture);
    }

    internal static string TextFormat_Group_Font
    {
      get => SR.ResourceManager.GetString(nameof (TextFormat_Group_Font), SR.resourceCulture);
    }

    internal static string TextFormat_Italic
    {
      get => SR.ResourceManager.GetString(nameof (TextFormat_Italic), SR.resourceCulture);
    }

    internal static string TextFormat_JustifyB
    {
      get => SR.ResourceManager.GetString(nameof (TextFormat_JustifyB), SR.resourceCulture);
    }

    internal static string TextFormat_JustifyC
    {
      get => SR.ResourceManager.GetString(nameof (TextFormat_JustifyC), SR.resourceCulture);
    }

    internal static string TextFormat_JustifyL
    {
      get => SR.ResourceManager.GetString(nameof (TextFormat_JustifyL), SR.resourceCulture);
    }

    internal static string TextFormat_JustifyR
    {
      get => SR.ResourceManager.GetString(nameof (TextFormat_JustifyR), SR.resourceCulture);
    }

    internal static string TextFormat_PositionLeft
    {
      get
      {
        return SR.ResourceManager.GetString(nameof (TextFormat_PositionLeft), SR.resourceCulture);
      }
    }

    internal static string TextFormat_PositionRight
    {
      get
      {
        return SR.ResourceManager.GetString(nameof (TextFormat_PositionRight), SR.resourceCulture);
      }
    }

    internal static string TextFormat_TextBlockContext
    {
      get
      {
        return SR.ResourceManager.GetString(nameof (TextFormat_TextBlockContext), SR.resourceCulture);
      }
    }

    internal static string TextFormat_Underline
    {
      get => SR.ResourceManager.GetString(nameof (TextFormat_Underline), SR.resourceCulture);
    }

    internal static string TextSearch_Name
    {
      get => SR.ResourceManager.GetString(nameof (TextSearch_Name), SR.resourceCulture);
    }

    internal static string TextSearchInputControlBescheinigung_Edit
    {
      get
      {
        return SR.ResourceManager.GetString(nameof (TextSearchInputControlBescheinigung_Edit), SR.resourceCulture);
      }
    }

    internal static string TextSearchInputControlCatalog_Catalog
    {
      get
      {
        return SR.ResourceManager.GetString(nameof (TextSearchInputControlCatalog_Catalog), SR.resourceCulture);
      }
    }

    internal static string TextSearchInputControlCatalog_Search
    {
      get
      {
        return SR.ResourceManager.GetString(nameof (TextSearchInputControlCatalog_Search), SR.resourceCulture);
      }
    }

    internal static string TextSearchInputControlCatalog_Title
    {
      get
      {
        return SR.ResourceManager.GetString(nameof (TextSearchInputControlCatalog_Title), SR.resourceCulture);
      }
    }

    internal static string TextSearchWindow_PatientSearch
    {
      get
      {
        return SR.ResourceManager.GetString(nameof (TextSearchWindow_PatientSearch), SR.resourceCulture);
      }
    }

    internal static string TextView_AllTexts
    {
      get => SR.ResourceManager.GetString(nameof (TextView_AllTexts), SR.resourceCulture);
    }

    internal static string TextView_CatalogBasedSearch
    {
      get => SR.ResourceManager.GetString(nameof (TextView_CatalogBasedSearch), SR.resourceCulture);
    }

    internal static string TextView_Category_Delete
    {
      get => SR.ResourceManager.GetString(nameof (TextView_Category_Delete), SR.resourceCulture);
    }

    internal static string TextView_CostCenterId
    {
      get => SR.ResourceManager.GetString(nameof (TextView_CostCenterId), SR.resourceCulture);
    }

    internal static string TextView_Created
    {
      get => SR.ResourceManager.GetString(nameof (TextView_Created), SR.resourceCulture);
    }

    internal static string TextView_Data
    {
      get => SR.ResourceManager.GetString(nameof (TextView_Data), SR.resourceCulture);
    }

    internal static string TextView_DeleteCategory
    {
      get => SR.ResourceManager.GetString(nameof (TextView_DeleteCategory), SR.resourceCulture);
    }

    internal static string TextView_Description
    {
      get => SR.ResourceManager.GetString(nameof (TextView_Description), SR.resourceCulture);
    }

    internal static string TextView_NewTextDataDescription
    {
      get
      {
        return SR.ResourceManager.GetString(nameof (TextView_NewTextDataDescription), SR.resourceCulture);
      }
    }

    internal static string TextView_NoPatientAvailable
    {
      get
      {
        return SR.ResourceManager.GetString(nameof (TextView_NoPatientAvailable), SR.resourceCulture);
      }
    }

    internal static string TextView_RedoChanges
    {
      get => SR.ResourceManager.GetString(nameof (TextView_RedoChanges), SR.resourceCulture);
    }

    internal static string TextView_SaveChanges
    {
      get => SR.ResourceManager.GetString(nameof (TextView_SaveChanges), SR.resourceCulture);
    }

    internal static string TextView_SaveError
    {
      get => SR.ResourceManager.GetString(nameof (TextView_SaveError), SR.resourceCulture);
    }

    internal static string TextView_TabKeyCatalog
    {
      get => SR.ResourceManager.GetString(nameof (TextView_TabKeyCatalog), SR.resourceCulture);
    }

    internal static string TextView_TabKeyText
    {
      get => SR.ResourceManager.GetString(nameof (TextView_TabKeyText), SR.resourceCulture);
    }

    internal static string TextView_TextCategoryId
    {
      get => SR.ResourceManager.GetString(nameof (TextView_TextCategoryId), SR.resourceCulture);
    }

    internal static string TextView_TextDataId
    {
      get => SR.ResourceManager.GetString(nameof (TextView_TextDataId), SR.resourceCulture);
    }

    internal static string TextView_TextSearch
    {
      get => SR.ResourceManager.GetString(nameof (TextView_TextSearch), SR.resourceCulture);
    }

    internal static string TextView_TextType
    {
      get => SR.ResourceManager.GetString(nameof (TextView_TextType), SR.resourceCulture);
    }

    internal static string TextView_Type
    {
      get => SR.ResourceManager.GetString(nameof (TextView_Type), SR.resourceCulture);
    }
  }
}
