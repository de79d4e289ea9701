// Stand-in for Standard.Licensing.Validation (Standard.Licensing): the licence validation chain.
using System;
using System.Collections.Generic;

namespace Standard.Licensing.Validation
{
    public interface IValidationFailure
    {
        string Message { get; set; }
        string HowToResolve { get; set; }
    }

    public class LicenseExpiredValidationFailure : IValidationFailure
    {
        public string Message { get; set; }
        public string HowToResolve { get; set; }
    }

    public class InvalidSignatureValidationFailure : IValidationFailure
    {
        public string Message { get; set; }
        public string HowToResolve { get; set; }
    }

    public interface IStartValidationChain
    {
        IValidationChain ExpirationDate();
        IValidationChain Signature(string publicKey);
    }

    public interface IValidationChain
    {
        IValidationChain When(Predicate<License> predicate);
        IStartValidationChain And();
        IEnumerable<IValidationFailure> AssertValidLicense();
    }

    /// <summary>Collects validators; each may be limited by When to licences matching a predicate.</summary>
    internal class ValidationChainBuilder : IStartValidationChain, IValidationChain
    {
        private class Validator
        {
            public Predicate<License> Validate;
            public Predicate<License> ValidateWhen;
            public Func<IValidationFailure> Failure;
        }

        private readonly License license;
        private readonly List<Validator> validators = new List<Validator>();

        public ValidationChainBuilder(License license)
        {
            this.license = license;
        }

        public IValidationChain ExpirationDate()
        {
            validators.Add(new Validator
            {
                Validate = lic => lic.Expiration > DateTime.Now,
                Failure = () => new LicenseExpiredValidationFailure
                {
                    Message = "Licensing for this product has expired!",
                    HowToResolve = "Your license is expired. Please contact your distributor/vendor to renew the license."
                }
            });
            return this;
        }

        public IValidationChain Signature(string publicKey)
        {
            validators.Add(new Validator
            {
                Validate = lic => lic.VerifySignature(publicKey),
                Failure = () => new InvalidSignatureValidationFailure
                {
                    Message = "License signature validation error!",
                    HowToResolve = "The license signature and data does not match. This usually happens when a license file is corrupted or has been altered."
                }
            });
            return this;
        }

        public IValidationChain When(Predicate<License> predicate)
        {
            validators[validators.Count - 1].ValidateWhen = predicate;
            return this;
        }

        public IStartValidationChain And()
        {
            return this;
        }

        public IEnumerable<IValidationFailure> AssertValidLicense()
        {
            // This stub runs every validator at once and returns a list that can be read again,
            // whereas Standard.Licensing yields the failures lazily while the result is
            // enumerated.
            var failures = new List<IValidationFailure>();
            foreach (Validator validator in validators)
            {
                if (validator.ValidateWhen != null && !validator.ValidateWhen(license))
                    continue;
                if (!validator.Validate(license))
                    failures.Add(validator.Failure());
            }
            return failures;
        }
    }

    public static class LicenseValidationExtensions
    {
        public static IStartValidationChain Validate(this License license)
        {
            return new ValidationChainBuilder(license);
        }
    }
}
