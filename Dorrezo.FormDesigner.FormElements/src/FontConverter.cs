namespace Dorrezo.FormDesigner.FormElements
{
  /// <summary>
  /// Font converter that doesn't support property editing.
  /// </summary>
  internal class FontConverter : System.Drawing.FontConverter
  {
    /// <summary>
    /// <see cref="System.ComponentModel.TypeConverter.GetPropertiesSupported(System.ComponentModel.ITypeDescriptorContext)"/>
    /// </summary>
    /// <param name="context">The context</param>
    /// <returns>false</returns>
    public override bool GetPropertiesSupported(System.ComponentModel.ITypeDescriptorContext context)
    {
      return false;
    }
  } 

}
