/*
 * Coordinates radio buttons by their group name: each registered button is filed into a RadioGroup
 * that is created on its first member and dropped once it has none. State is saved and loaded per
 * group under the group name, by joining the values of checked buttons on write and matching
 * stored values back to buttons on read. When a button becomes checked, its group is synchronized
 * unless the matching interceptor point is intercepted. Verifiers and validation are routed to the
 * groups: a verifier goes to the group whose name equals its id.
 */
using System;
using Dorrezo.Fxr.Foundation;
using Dorrezo.Common.Validation;
using Dorrezo.Common; 
using System.Collections.Generic; 
using Dorrezo.Fxr.Common.Extensions;

namespace Dorrezo.Fxr.Elements
{
    public sealed class RadioButtonManager : GenericComponentManager<RadioButton>
    {
        /// <summary>
        /// Maps each group name to its RadioGroup; the key is always the group's GroupName, so
        /// lookups by a button's Group and by a verifier's Id use the same key.
        /// </summary>
        private readonly Dictionary<string, RadioGroup> _Managers = new Dictionary<string, RadioGroup>();

        public RadioButtonManager()
        {
            // These two points are the ones SynchronizeGroup checks: FormLoading guards
            // synchronization while reading state, and FormLoaded guards it when a user or code
            // checks a button.
            AddInterceptorPoint(new Interception.InterceptorPoint(FormInterceptorPoints.FormLoading.ToString()));
            AddInterceptorPoint(new Interception.InterceptorPoint(FormInterceptorPoints.FormLoaded.ToString()));
        }

        public override bool CanApplyVerifier(IFDVerifier verifier)
        {
            Guard.ArgumentNotNull(verifier, "verifier");

            // A verifier applies only when a group with a name equal to its Id is registered here.
            return HasGroup(verifier.Id);
        }

        public override void ApplyVerifier(IFDVerifier verifier)
        {
            Guard.ArgumentNotNull(verifier, "verifier");

            if (CanApplyVerifier(verifier))
            {
                GetGroup(verifier.Id).ApplyVerifier(verifier);
            }
        }

        public override NotificationCollection Validate(ValidationContext context)
        {
            NotificationCollection notifications = new NotificationCollection();

            foreach (RadioGroup group in _Managers.Values)
            {
                // Each group's notifications are merged into one collection; with no groups the
                // result is empty.
                notifications.Insert(group.Validate(context));
            }

            return notifications;
        }

        #region ComponentManager overrides

        protected override void OnComponentRegistered(RadioButton component)
        {
            // Subscribing before joining the group means any check after registration reaches
            // OnRadioStateChanged.
            component.StateChanged += OnRadioStateChanged;

            RegisterRadioAtGroup(component);

            base.OnComponentRegistered(component);
        }

        protected override void OnComponentUnregistered(RadioButton component)
        {
            // Unsubscribing first keeps a removed button from synchronizing a group it no longer
            // belongs to.
            component.StateChanged -= OnRadioStateChanged;

            UnregisterRadioAtGroup(component);

            base.OnComponentUnregistered(component);
        }
        #endregion


        protected override void OnReadState(DataContext ctx)
        {
            foreach (RadioGroup group in Groups)
            {
                // Group-level info is read before button states, so ReadDataContext works on a
                // group that is already set up.
                group.ReadInfo(ctx);

                ReadDataContext(group, ctx);
            }
        }

        protected override void OnWriteState(DataContext ctx)
        {
            foreach (RadioGroup group in Groups)
            {
                bool hasToWrite = false;

                group.WriteInfo(ctx);

                // counter for radios in the actual radio button group (like female/male) 
                // which are checked
                int actualSelectedRadioCnt = 0; 

                // answer string
                string actualSelectedRadios = string.Empty; // maybeFM, maybe MFII, etc.                

                foreach (RadioButton button in group)
                {
                    // Only checked, visible buttons in a named group are counted; their Value
                    // strings are joined in iteration order, so checking "M" then "F" in a
                    // two-button group gives "MF".
                    if (ShouldRadioButtonWriteState(button, group))
                    {
                        actualSelectedRadioCnt++;
                        actualSelectedRadios += button.Value; 
                        hasToWrite = true; 
                    }
                }

                // When every button of the group is counted, the join is compared
                // case-insensitively with mf, fm, mw and wm; a match stores "X", which
                // ReadDataContext turns back into both buttons checked for the "Gender" group, and
                // any other full join stores an empty string.
                if (actualSelectedRadioCnt == group.Count())
                {
                    if (string.Compare(actualSelectedRadios.ToLower(), "mf") == 0 ||
                        string.Compare(actualSelectedRadios.ToLower(), "fm") == 0 ||
                        string.Compare(actualSelectedRadios.ToLower(), "mw") == 0 ||
                        string.Compare(actualSelectedRadios.ToLower(), "wm") == 0 
                       ) // Note: this is a crazy hack  :-(  // for the radio buttons male/female
                    {
                        // if since the last write, all radios of a group have been pushed, then write "X" (like emptying them)
                        ctx.SetData(group.GroupName, "X");
                    }
                    else
                    {
                        ctx.SetData(group.GroupName, string.Empty);                    
                    }
                }
                else if (actualSelectedRadioCnt > 0)
                {
                    // if since the last write, just some (but at least 1) of the radios of a group have been
                    // pushed, then write all those with one characther.
                    ctx.SetData(group.GroupName, actualSelectedRadios);
                }
                // write an empty value if no radio of this group is checked
                if (!hasToWrite && group.GroupName.IsNotNullOrEmpty() )
                {
                    // When no button was counted, an empty value is stored for a named group so an
                    // earlier selection does not survive; an unnamed group writes nothing.
                    ctx.SetData(group.GroupName, string.Empty);
                }
            }
        }


        private void ReadDataContext(RadioGroup group, DataContext dataCtx)
        {
            string data = dataCtx.GetData(group.GroupName);
            string[] dataHistory = dataCtx.GetDataHistory(group.GroupName);

            // dirty hack to have predefined use case configured: 
            if (group.GroupName == "Gender" && group.Count() == 2 && data == "X")
            {
                foreach (RadioButton button in group)
                {
                    // Reverses the "X" written for a fully checked two-button gender group by
                    // checking both buttons.
                    button.Checked = true;
                }
            }
            else
            {
                foreach (RadioButton button in group)
                {
                    // Takes the first button whose Value equals the stored value exactly; buttons
                    // visited before the match get ForceChecked false, and buttons after it are
                    // left as they are.
                    if (string.Compare(button.Value, data, StringComparison.InvariantCulture) == 0)
                    {
                        button.Checked = true;

                        // The FormLoading interceptor point is passed here, so an interception
                        // active during loading stops the group from unchecking its other members.
                        SynchronizeGroup(group, button, FormInterceptorPoints.FormLoading);

                        break;
                    }

                    // radio button needs to be 'resetted' in the case the loaded state does not match it.
                    button.ForceChecked = false;
                }
            }

            // if list of values is not empty, check all that have value
            if (dataHistory != null)
            {
                // Note: when values are duplicated it means that
                // two radio buttons must be selected by default (i.e. MaleFemale and FemaleMale)
                foreach (RadioButton button in group)
                {
                    // Every button whose value appears anywhere in the history is checked, so a
                    // history holding "M" and "F" leaves both buttons of a male/female group
                    // checked.
                    foreach (string value in dataHistory)
                    {
                        if (string.Compare(button.Value, value, StringComparison.InvariantCulture) == 0)
                        {
                            button.Checked = true;

                            SynchronizeGroup(group, button, FormInterceptorPoints.FormLoading);

                            break;
                        }
                    }
                }
            }
        }

        private static bool ShouldRadioButtonWriteState(RadioButton button, RadioGroup group)
        {
            return button.Checked && button.Visible && ! string.IsNullOrEmpty(group.GroupName);
        }

        #region RadioGroup related methods

        private void RegisterRadioAtGroup(RadioButton component)
        {
            RadioGroup group;
            // The first button with a new group name creates the group and hands it the manager's
            // current DataShareContext.
            if (!_Managers.TryGetValue(component.Group, out group))
            {
                group = new RadioGroup(component.Group);
                group.DataShareContext = this.DataShareContext; //share the ctx.

                _Managers.Add(group.GroupName, group);
            }
            group.RegisterMember(component);
        }

        private void UnregisterRadioAtGroup(RadioButton component)
        {
            RadioGroup group;
            if (_Managers.TryGetValue(component.Group, out group))
            {
                group.UnregisterMember(component);

                // Once the last member leaves, the group is removed, so HasGroup and Validate no
                // longer see it.
                if (group.AmountOfManagedComponents == 0) _Managers.Remove(group.GroupName);
            }
        }

        private void OnRadioStateChanged(object sender, ValueUpdateArgs<bool> args)
        {
            // Only a change to checked triggers synchronization; unchecking a button leaves the
            // rest of the group untouched.
            if (args.NewValue)
            {
                RadioButton radioButton = sender as RadioButton;
                if (radioButton != null)
                {
                    RadioGroup group = GetGroup(radioButton);
                    if (group != null) SynchronizeGroup(group, radioButton, FormInterceptorPoints.FormLoaded);
                }
            }
        }

        private void SynchronizeGroup(RadioGroup group, RadioButton affectedRadioButton, FormInterceptorPoints interceptorPoint)
        {
            // When the interceptor point is intercepted, the group is not synchronized and other
            // checked members stay checked.
            if(! this.IsIntercepted(interceptorPoint.ToString())) group.SynchronizeGroup(affectedRadioButton);
        }

        private RadioGroup GetGroup(RadioButton radioButton)
        {
            RadioGroup group;
            // Yields null when no group has that name; the caller at the state-change handler
            // checks for that.
            _Managers.TryGetValue(radioButton.Group, out group);

            return group;
        }

        private RadioGroup GetGroup(string name)
        {
            RadioGroup group;
            // Also yields null for an unknown name; ApplyVerifier calls this only after
            // CanApplyVerifier confirmed the name exists.
            _Managers.TryGetValue(name, out group);

            return group;
        }

        private bool HasGroup(string name)
        {
            return _Managers.ContainsKey(name);
        }

        private IEnumerable<RadioGroup> Groups
        {
            get { return _Managers.Values; }
        }

        #endregion


        public override void EndInit()
        {
            foreach (RadioGroup group in Groups)
            {
                // Groups created during registration hold whatever context the manager had then;
                // assigning it again here gives all of them the manager's current DataShareContext
                // before each group finishes its own initialization.
                group.DataShareContext = this.DataShareContext;

                group.EndInit();
            }
        }
    }
}
