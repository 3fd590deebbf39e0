using System.ComponentModel.DataAnnotations;
using VelraRel.Model;

namespace VelraRel.Tests.Libraries;

public class CustomerIdentityTests
{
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

        var errors = Validate(IdentityType.SouthAfricanId, "8001015009088");
        Assert.NotEmpty(errors);
        Assert.All(errors, e => Assert.Equal("The id number entered is not valid. Reason The check digit of the identity number is wrong.", e.ErrorMessage));
    }

    [Theory]
    [InlineData("800101500908", "13 digits")]
    [InlineData("80010150090A7", "digits only")]
    [InlineData("8002305009084", "not a real date")]
    [InlineData("8001015009285", "citizenship digit")]
    public void Each_broken_rule_of_an_id_number_gives_its_own_reason(string idNumber, string reason)
    {
        var errors = Validate(IdentityType.SouthAfricanId, idNumber);
        Assert.Contains(errors, e => e.ErrorMessage!.Contains(reason));
    }

    [Theory]
    [InlineData(IdentityType.Passport)]
    [InlineData(IdentityType.LoyaltyOnly)]
    [InlineData(IdentityType.RegistrationDoc)]
    public void Passport_loyalty_and_registration_customers_are_not_checked_as_south_african_ids(IdentityType identityType)
    {
        Assert.Empty(Validate(identityType, "A1234567"));
    }
}
