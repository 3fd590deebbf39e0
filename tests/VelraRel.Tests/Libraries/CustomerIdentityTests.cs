/*
 * Checks the identity-number rule on Customer through DataAnnotations validation. A South African
 * ID number is verified, and a number under another identity type is not.
 */
using System.ComponentModel.DataAnnotations;
using VelraRel.Model;

namespace VelraRel.Tests.Libraries;

public class CustomerIdentityTests
{
    /// <summary>
    /// Builds a customer with a name, a type and a number. It runs Validator with
    /// validateAllProperties true, so every property attribute is evaluated and not only Required,
    /// and it returns all the results.
    /// </summary>
    private static List<ValidationResult> Validate(IdentityType identityType, string idNumber)
    {
        var customer = new Customer { FirstName = "Thabo", CustomerIdentityType = identityType, IdNumber = idNumber };
        var results = new List<ValidationResult>();
        Validator.TryValidateObject(customer, new ValidationContext(customer), results, validateAllProperties: true);
        return results;
    }

    [Fact]
    public void A_valid_south_african_id_number_passes_and_a_wrong_one_fails_with_its_reason()
    {
        Assert.Empty(Validate(IdentityType.SouthAfricanId, "8001015009087"));
        // A null number is accepted for this type.
        Assert.Empty(Validate(IdentityType.SouthAfricanId, null));

        // This number differs from the valid one only in its last digit, so the check-digit reason
        // is expected.
        var errors = Validate(IdentityType.SouthAfricanId, "8001015009088");
        Assert.NotEmpty(errors);
        // Every result must carry exactly this message, so no other rule may fail alongside it.
        Assert.All(errors, e => Assert.Equal("The id number entered is not valid. Reason The check digit of the identity number is wrong.", e.ErrorMessage));
    }

    [Theory]
    [InlineData(IdentityType.Passport)]
    public void A_customer_of_another_identity_type_is_not_checked_as_a_south_african_id(IdentityType identityType)
    {
        Assert.Empty(Validate(identityType, "A1234567"));
    }
}
