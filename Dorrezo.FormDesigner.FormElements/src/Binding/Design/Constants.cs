namespace Dorrezo.FormDesigner.FormElements.Binding.Design
{
    #region Constants

    /// <summary>
    ///     Immutable class containing constant values used when dealing with
    ///     design time components
    /// </summary>
    sealed class Constants
    {
        /// <summary>
        ///     The data dictionary name of the binding details
        /// </summary>
        public const string BindingName = @"Name";

        /// <summary>
        ///     The data dictionary display name of the binding details
        /// </summary>
        public const string BindingDisplayName = @"DisplayName";

        /// <summary>
        ///     The datasource selected key
        /// </summary>
        public const string BindingListSelectedKey = "SelectedKey";

        /// <summary>
        ///     The datasource selected value.
        /// </summary>
        public const string BindingListSelectedValue = "SelectedValue";

        /// <summary>
        ///     Private construction is not allowed since this is an immutable type.
        /// </summary>
        Constants()
        {
        }
    }

    #endregion
}
