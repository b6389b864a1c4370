/*
 * Static entry points of the fluent plugin syntax. Each method returns a new expression bound to
 * one plugin point, named by the ToString text of a FormPluginPoints or FormElementPluginPoints
 * member. Form-level points yield a FormPluginPointExpression, whose Plugin call targets the form
 * runtime component directly. Element-level points yield an expression that first needs an On...
 * call naming the host element's id. Either chain ends in Plugin(lambda), which returns an
 * IPluginContextInstaller holding the target specification and the plugin. The generic argument
 * chosen in each method is the type LamdaPlugin converts the raised arguments to with DownCastTo,
 * so it is the type the lambda receives.
 */
using Dorrezo.Fxr.Elements;

namespace Dorrezo.Fxr.Extensibility.Dsl {
    public static class At {
        public static MouseClickPluginPointExpression MouseClickPluginPoint() {
            return new MouseClickPluginPointExpression(FormElementPluginPoints.MouseClick.ToString());
        }

        public static FormPluginPointExpression<PageChangedEventArgs> FormPageChangedPluginPoint() {
            return new FormPluginPointExpression<PageChangedEventArgs>(FormPluginPoints.PageChanged.ToString());
			}

        public static StateChangedPluginPointExpression StateChangedPluginPoint() {
            return new StateChangedPluginPointExpression(FormElementPluginPoints.StateChanged.ToString());
			}

        /// <summary>
        /// Returns the same expression type as StateChangedPluginPoint; only the identifier string
        /// differs, so both offer the same On... element choices.
        /// </summary>
        public static StateChangedPluginPointExpression StatePropertyChangedPluginPoint() {
            return new StateChangedPluginPointExpression(FormElementPluginPoints.StatePropertyChanged.ToString());
			}

        public static FormPluginPointExpression<FormEventArgs> FormLoadedPluginPoint() {
            return new FormPluginPointExpression<FormEventArgs>(FormPluginPoints.Loaded.ToString());
			}

        public static FormPluginPointExpression<FormBeforeAbortingEventArgs> FormBeforeAbortingPluginPoint()
        {
            return new FormPluginPointExpression<FormBeforeAbortingEventArgs>(FormPluginPoints.BeforeAborting.ToString());
        }

        public static FormPluginPointExpression<FormBeforeTearDownEventArgs> FormBeforeTearDownPluginPoint()
        {
            return new FormPluginPointExpression<FormBeforeTearDownEventArgs>(FormPluginPoints.BeforeTearDown.ToString());
        }

        public static FormPluginPointExpression<FormEventArgs> FormAbortedPluginPoint() {
            return new FormPluginPointExpression<FormEventArgs>(FormPluginPoints.Aborted.ToString());
			}

        public static FormPluginPointExpression<FormEventArgs> FormDisposingPluginPoint() {
            return new FormPluginPointExpression<FormEventArgs>(FormPluginPoints.Disposing.ToString());
			}

        public static FormPluginPointExpression<FormEventArgs> FormBeforeSavingPluginPoint() {
            return new FormPluginPointExpression<FormEventArgs>(FormPluginPoints.BeforeSaving.ToString());
			}

        /// <summary>
        /// Unlike BeforeSaving and Saved, the Saving point hands plugins FormSavingEventArgs rather
        /// than plain FormEventArgs.
        /// </summary>
        public static FormPluginPointExpression<FormSavingEventArgs> FormSavingPluginPoint() {
            return new FormPluginPointExpression<FormSavingEventArgs>(FormPluginPoints.Saving.ToString());
			}

        public static FormPluginPointExpression<FormEventArgs> FormPrintingPluginPoint() {
            return new FormPluginPointExpression<FormEventArgs>(FormPluginPoints.Printing.ToString());
            }

        public static FormPluginPointExpression<FormEventArgs> FormSavedPluginPoint() {
            return new FormPluginPointExpression<FormEventArgs>(FormPluginPoints.Saved.ToString());
            }

        public static FormPluginPointExpression<FormValidatingEventArgs> FormValidatingPluginPoint() {
            return new FormPluginPointExpression<FormValidatingEventArgs>(FormPluginPoints.Validating.ToString());
			}
        }
    }
