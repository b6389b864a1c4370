using System.Linq;
using Dorrezo.Common.Validation;
using Xunit;

namespace Dorrezo.Evlerio.Tests.Common
{
    public class VerifierTests
    {
        private sealed class Verifier : VerifierBase<int>
        {
        }

        // Reports an error with its key when the value exceeds the limit; may ask to stop.
        private sealed class LimitValidator : ValidatorBase<int>
        {
            private readonly int _Limit;
            private readonly bool _Abort;

            public LimitValidator(string id, int limit, bool abort = false) : base(id)
            {
                _Limit = limit;
                _Abort = abort;
            }

            protected override NotificationCollection OnValidate(int value, ValidationContext context)
            {
                var result = new NotificationCollection();
                if (value > _Limit)
                {
                    result.AddError(new Notification(Id, "too large"));
                    context.VoteForAbortOccured = _Abort;
                }
                return result;
            }
        }

        // Substitutes when an earlier validator of the same run reported the given key (as the
        // Hausarzt verifier's SubstitutionValidator does).
        private sealed class FollowUpValidator : ValidatorBase<int>
        {
            public FollowUpValidator() : base("followup") { }

            protected override NotificationCollection OnValidate(int value, ValidationContext context)
            {
                var result = new NotificationCollection();
                if (context.ActuallyAppearedErrors.Errors.Any(n => n.Key == "max10"))
                {
                    result.AddWarning(new Notification("followup", "substituted", NotificationType.Warning));
                }
                return result;
            }
        }

        /// <summary>
        /// A verifier runs its validators in order, lets later ones see the errors of earlier ones,
        /// and stops after a validator votes for an abort.
        /// </summary>
        [Fact]
        public void VerifierSharesErrorsAndStopsOnAbort()
        {
            var verifier = new Verifier();
            verifier.AddCollection(new IValidator<int>[] { new LimitValidator("max10", 10), new FollowUpValidator() });

            Assert.False(verifier.Validate(5, new ValidationContext()).ContainsNotifications);
            NotificationCollection large = verifier.Validate(11, new ValidationContext());
            Assert.Equal("max10", Assert.Single(large.Errors).Key);
            Assert.Single(large.Warnings);

            var stopping = new Verifier();
            stopping.Add(new LimitValidator("max5", 5, abort: true));
            stopping.Add(new LimitValidator("max10", 10));
            Assert.Equal("max5", Assert.Single(stopping.Validate(11, new ValidationContext()).Errors).Key);
        }
    }
}
