// Stand-in for the maker's VelroLin framework (not served by any registry): only the members VelraRel uses.
using System.Globalization;

namespace VelroLin.Common.Helpers;

/// <summary>Checks a South African identity number, YYMMDDSSSSCAZ: date of birth, sequence, citizenship, A, Luhn check digit.</summary>
public class SouthAfricanIdentityNumberUtils
{
    public SouthAfricanIdentityNumberResult Parse(string idNumber)
    {
        idNumber = idNumber?.Trim() ?? string.Empty;
        if (idNumber.Length != 13)
            return SouthAfricanIdentityNumberResult.Invalid("An identity number must be 13 digits long.");
        if (!idNumber.All(char.IsAsciiDigit))
            return SouthAfricanIdentityNumberResult.Invalid("An identity number may contain digits only.");

        var year = int.Parse(idNumber[..2]);
        var century = year > DateTime.Today.Year % 100 ? 1900 : 2000;
        if (!DateTime.TryParseExact($"{century + year}{idNumber[2..6]}", "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out _))
            return SouthAfricanIdentityNumberResult.Invalid("The date of birth in the identity number is not a real date.");
        if (idNumber[10] is not ('0' or '1'))
            return SouthAfricanIdentityNumberResult.Invalid("The citizenship digit must be 0 (citizen) or 1 (permanent resident).");
        if (!PassesLuhn(idNumber))
            return SouthAfricanIdentityNumberResult.Invalid("The check digit of the identity number is wrong.");

        return new SouthAfricanIdentityNumberResult(true, null);
    }

    private static bool PassesLuhn(string digits)
    {
        var sum = 0;
        for (var i = 0; i < digits.Length; i++)
        {
            var digit = digits[digits.Length - 1 - i] - '0';
            if (i % 2 == 1)
            {
                digit *= 2;
                if (digit > 9) digit -= 9;
            }
            sum += digit;
        }
        return sum % 10 == 0;
    }
}

public record SouthAfricanIdentityNumberResult(bool IsValid, string ErrorMessage)
{
    public static SouthAfricanIdentityNumberResult Invalid(string errorMessage) => new(false, errorMessage);
}
