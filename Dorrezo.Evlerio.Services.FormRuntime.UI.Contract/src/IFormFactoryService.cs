namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Contract {
        /// <summary>
        /// Central entry point for building client forms. Forms are either created fresh from a
        /// creation expression or loaded from a load expression, and registered policies may
        /// intervene in both paths before a form exists.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "New interfaces cause coupling")]
        public interface IFormFactoryService : Dorrezo.Evlerio.Client.Services.IService, Dorrezo.Common.Services.ICommonService {

                /// <summary>
                /// Adds a policy for every form that is created or loaded by this factory service.
                /// </summary>
                /// <param name="policy"></param>
                [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures", Justification = "Use of a different Object type breaks code breaking")]
                void AddPolicy(IFormPolicy policy);

                /// <summary>
                /// Creates a form from the belonging runtime form configuration.
                /// </summary>
                /// <param name="expression">The fluent interface to configure the form and how to create it.</param>
                /// <returns>The form to create.</returns>
                IClientForm CreateForm(IFormCreationExpression expression);

                /// <summary>
                /// Loads a form from the belonging runtime form configuration.
                /// </summary>
                /// <param name="expression">The fluent interface to configure the form and how to load it.</param>
                /// <returns>The form to load.</returns>
                IClientForm LoadForm(IFormLoadExpression expression);

                /// <summary>
                /// Loads a form from a given runtime form configuration. WARNING: This might trigger existing policies and intercept or impact forms created this time. The caller is responsible for proper behaviour after a possible shortcut of the intended flow.
                /// </summary>
                /// <param name="config">The runtime configuration to load the form from.</param>
                /// <returns>The form to load.</returns>
                [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
                IClientForm LoadForm(Dorrezo.Evlerio.Services.FormRuntime.UI.Common.FormConfiguration config);

                /// <summary>
                /// Add an plugin installer before creation or loading of the belonging <see cref="FormResolutionKey"/>.
                /// </summary>
                /// <param name="key"></param>
                /// <param name="installer"></param>
                void CachePlugin(Dorrezo.Fxr.FormResolutionKey key, Dorrezo.Fxr.Extensibility.IPluginContextInstaller installer);

                /// <summary>
                /// Add an plugin installer before creation or loading of every <see cref="FormResolutionKey"/> this service will create or load.
                /// </summary>
                /// <param name="installer"></param>
                void CachePlugin(Dorrezo.Fxr.Extensibility.IPluginContextInstaller installer);

                /// <summary>
                /// Add an interceptor installer before creation or loading of the belonging <see cref="FormResolutionKey"/>.
                /// </summary>
                /// <param name="key"></param>
                /// <param name="installer"></param>
                void CacheInterceptor(Dorrezo.Fxr.FormResolutionKey key, Dorrezo.Fxr.Interception.IInterceptorContextInstaller installer);
        }
}
