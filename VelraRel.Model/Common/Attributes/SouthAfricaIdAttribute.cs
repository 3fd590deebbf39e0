/*
 * Validates an identity number against its identity type by reading whichever of the pair was not
 * passed in from the object being validated. The type can arrive as the value itself, with the
 * number read from IdNumber, or as CustomerIdentityType read next to a string value. Only types
 * other than Passport, LoyaltyOnly and RegistrationDoc have a non-empty number checked by
 * SouthAfricanIdentityNumberUtils.Parse.
 */
using VelroLin.Common.Helpers;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using VelraRel.Model;

namespace VelroLin.Common.Attributes
{
    public class SouthAfricaIdAttribute : ValidationAttribute
    {
        private readonly SouthAfricanIdentityNumberUtils _saIdUtils;

        public SouthAfricaIdAttribute()
        {
            _saIdUtils = new SouthAfricanIdentityNumberUtils();
        }

        protected override ValidationResult IsValid(object value, ValidationContext validationContext)
        {

            var instance = validationContext.ObjectInstance;
            IdentityType? identityType = null;
            string customerIdNumber = null;

            // Reflection looks up the properties by exact name, so a missing or renamed property
            // yields null rather than an exception.
            if (value is IdentityType identityTypeValue)
            {
                identityType = identityTypeValue;
                customerIdNumber = instance?.GetType()?.GetProperty("IdNumber")?.GetValue(instance) as string;
            }
            else if (value is string or null)
            {
                customerIdNumber = value as string;
                identityType = instance?.GetType()?.GetProperty("CustomerIdentityType")?.GetValue(instance) as IdentityType?;
            }

            // This also catches a value of any other type, such as an int, because neither branch
            // sets identityType.
            if (identityType == null)
            {
                return new ValidationResult("The identity type is not valid.", new List<string>() { "CustomerIdentityType" });
            }

            if (identityType == IdentityType.Passport || identityType == IdentityType.LoyaltyOnly || identityType == IdentityType.RegistrationDoc)
            {
                return ValidationResult.Success;
            }
            else
            {
                // A null or empty number passes, so this attribute alone does not make the number
                // required.
                if (string.IsNullOrEmpty(customerIdNumber))
                {
                    return ValidationResult.Success;
                }
                else
                {
                    var saResult = _saIdUtils.Parse(customerIdNumber);
                    if (saResult.IsValid)
                    {
                        return ValidationResult.Success;
                    }
                    // The parser's ErrorMessage is put in the returned error text.
                    return new ValidationResult($"The id number entered is not valid. Reason {saResult.ErrorMessage}");
                }
            }
        }
    }
}
