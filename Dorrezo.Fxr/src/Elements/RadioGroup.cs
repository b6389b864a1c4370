/*
 * Manages a named group of radio buttons as one form value. A verifier whose Id equals the group
 * name can be attached and validates a target that reads "True" when any button is checked.
 * SynchronizeGroup sets the other buttons from the clicked one and keeps the shared data context
 * in step with the change. SelectedValue, Values, Enabled and Visible let ReadInfo and WriteInfo
 * move the group's state to and from a DataContext entry keyed by the group name.
 */
using System;
using System.Collections.Generic;
using Dorrezo.Common.Validation;
using Dorrezo.Fxr.Common.Extensions;
using Dorrezo.Fxr.Common.Validation;
using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Fxr.Elements
{
    /// <summary>
    /// A class for managing groups of radiobuttons.
    /// </summary>
    public sealed class RadioGroup : GenericComponentManager< RadioButton >
    {
        private readonly string _GroupName;

        #region -- ctors --
        /// <summary>
        /// Instansiates a new instance.
        /// </summary>
        /// <param name="groupName"></param>
        public RadioGroup( string groupName )
        {
            _GroupName = groupName;
        }
        #endregion

        /// <summary>
        /// Checks wether or not a verifier uses this manager.
        /// </summary>
        /// <param name="verifier"></param>
        /// <returns></returns>
        public override bool CanApplyVerifier( IFDVerifier verifier )
        {
            Dorrezo.Common.Guard.ArgumentNotNull( verifier, "verifier" );

            // A verifier applies to this group only when its Id equals the group name.
            return _GroupName.EqualsOrdinal( verifier.Id );
        }

        /// <summary>
        /// If CanApplyVerification(verifier) returns true, assign the verifier to this manager.
        /// </summary>
        /// <param name="verifier"></param>
        public override void ApplyVerifier( IFDVerifier verifier )
        {
            Dorrezo.Common.Guard.ArgumentNotNull( verifier, "verifier" );

            if ( CanApplyVerifier( verifier ) )
            {
                Verifier = verifier;
            }
        }

        /// <summary>
        /// Validates the target. Adds errors and warning that the verifier produces to RadioGroup.
        /// </summary>
        /// <param name="context"></param>
        public override NotificationCollection Validate( ValidationContext context )
        {
            // Without a verifier, this returns an empty collection and leaves the buttons'
            // existing notifications as they are.
            return HasVerifier ? ValidateInternal( CreateValidatorTarget(), context ) : new NotificationCollection();
        }

        private NotificationCollection ValidateInternal( IFDValidatorTarget target, ValidationContext context )
        {
            NotificationCollection validationNotifications = Verifier.Validate( target, context );

            if ( validationNotifications.ContainsErrors )
            {
                foreach ( RadioButton button in Components )
                {
                    // Errors are shown on every button only when no button was checked, because
                    // the target holds "False" in that case; otherwise the buttons' notifications
                    // are cleared.
                    if ( target.Value == false.ToString() )
                        button.AddErrors( validationNotifications.Errors );
                    else
                        button.ClearAllNotifications();
                }
            }
            else
            {
                foreach ( RadioButton button in Components )
                {
                    button.ClearAllNotifications();
                }
            }

            return validationNotifications;
        }

        private IFDValidatorTarget CreateValidatorTarget()
        {
            ValidatorTarget validatorTarget = new ValidatorTarget( _GroupName );
            validatorTarget.Alias = Verifier.Alias;
            // The value starts as "False" and becomes "True" as soon as one button is found
            // checked.
            validatorTarget.Value = false.ToString();

            foreach ( RadioButton button in Components )
            {
                if ( button.Checked )
                    validatorTarget.Value = true.ToString();
            }

            return validatorTarget;
        }

        /// <summary>
        /// Whenever a RadioButton is activated ( clicked on ), call this function to make sure all other 
        /// buttons managed by this RadioGroup is deactivated.
        /// </summary>
        /// <param name="changedRadio"></param>
        public void SynchronizeGroup( RadioButton changedRadio )
        {
            Dorrezo.Common.Guard.ArgumentNotNull( changedRadio, "changedRadio" );

            foreach ( RadioButton button in this )
            {
                if ( changedRadio != button )
                {
                    // Every other button gets the inverse of the changed button's Checked value,
                    // and its entry is removed from the share context; only the changed button's
                    // state is written there.
                    button.ForceChecked = !changedRadio.Checked;
                    RemoveStateFromDataShareContext( button );
                }
                else
                    WriteDataToShareContext( changedRadio );
            }
        }

        private void RemoveStateFromDataShareContext( RadioButton rb )
        {
            // Both share-context helpers do nothing unless CanWriteStateToDataShareContext is
            // true.
            if ( CanWriteStateToDataShareContext )
                DataShareContext.RemoveData( rb.Id );
        }

        private void WriteDataToShareContext( RadioButton rb )
        {
            if ( CanWriteStateToDataShareContext )
                DataShareContext.SetData( rb.Id, rb.Checked.ToString() );
        }

        public string GroupName
        {
            get { return _GroupName; }
        }

        public string SelectedValue
        {
            get
            {
                // The Values of the checked buttons are joined in enumeration order, so one
                // checked button "m" gives "m" and no checked button gives null.
                int numberOfCheckedItems = 0;

                String strRetVal = String.Empty;
                foreach ( RadioButton button in this )
                {
                    if ( button.Checked )
                    {
                        ++numberOfCheckedItems;
                        strRetVal += button.Value;
                    }
                }

                //If all buttons are checked, a gender pair gives "X", anything else gives null.
                if ( numberOfCheckedItems == this.Count() )
                {
                    // The test is on the lowercased joined string, so both checked buttons "M" and
                    // "F" give "mf" and return "X". A one-button group whose button is checked
                    // also reaches this branch and returns null.
                    if ( String.Compare( strRetVal.ToLower(), "mf" ) == 0 ||
                         String.Compare( strRetVal.ToLower(), "fm" ) == 0 ||
                         String.Compare( strRetVal.ToLower(), "mw" ) == 0 ||
                         String.Compare( strRetVal.ToLower(), "wm" ) == 0 )
                    {
                        return "X";
                    }
                    else
                    {
                        return null;
                    }
                }

                return numberOfCheckedItems > 0 ? strRetVal : null;
            }
            set
            {
                // A null or empty value changes nothing. Otherwise every button whose Value
                // matches is checked, and the other buttons are not unchecked here.
                if ( !string.IsNullOrEmpty( value ) )
                {
                    foreach ( RadioButton button in this )
                    {
                        if ( button.Value.EqualsOrdinal( value ) )
                        {
                            button.Checked = true;
                        }
                    }
                }
            }
        }

        public IList< object > Values
        {
            get
            {
                // The values are listed in enumeration order, whether or not their buttons are
                // checked.
                IList< object > strRetVal = new List< object >();

                foreach ( RadioButton button in this )
                {
                    strRetVal.Add( button.Value );
                }
                return strRetVal;
            }
        }

        public bool Enabled
        {
            // The getter reports only the first component's state, while the setter applies the
            // value to every button. Visible below works the same way.
            get { return Components[ 0 ].Enabled; }
            set
            {
                foreach ( RadioButton rb in this )
                {
                    rb.Enabled = value;
                }
            }
        }

        public bool Visible
        {
            get { return Components[ 0 ].Visible; }
            set
            {
                foreach ( RadioButton rb in this )
                {
                    rb.Visible = value;
                }
            }
        }

        /// <summary>
        /// After initialization, the state of each checked button is pushed into the share context,
        /// so a preset selection is shared without a click.
        /// </summary>
        public override void EndInit()
        {
            foreach ( RadioButton rb in this )
            {
                if ( rb.Checked )
                    WriteDataToShareContext( rb );
            }
        }

        #region -- ReadInfo --
        public void ReadInfo( Dorrezo.Fxr.Foundation.DataContext ctx )
        {
            FormElementInfo info = ctx.GetInfo( this.GroupName );
            // If the context has no entry for the group name, the group is left unchanged. A Value
            // that is not a string becomes null, which the SelectedValue setter ignores.
            if ( info.IsNotNull() )
            {
                this.SelectedValue = info.Value as string;
                this.Enabled = info.Enabled;
                this.Visible = info.Visible;
            }
        }
        #endregion // -- ReadInfo --

        #region -- WriteInfo --
        public void WriteInfo( Dorrezo.Fxr.Foundation.DataContext ctx )
        {
            // The saved Value is the SelectedValue result, so it can be null or "X", while Items
            // holds every button's value.
            FormElementInfo info = new FormElementInfo();
            info.Id = this.GroupName;
            info.Type = typeof( RadioGroup );
            info.Value = this.SelectedValue;
            info.Items = this.Values;
            info.Enabled = this.Enabled;
            info.Visible = this.Visible;

            ctx.SetInfo( this.GroupName, info );
        }
        #endregion // -- WriteInfo --
    }
}
