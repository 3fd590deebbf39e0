/*
 * Carries the inputs and results of a loan calculation, with interest, service fee and VAT split
 * out for a first and a second month. It has no logic of its own, so every value is whatever the
 * caller sets.
 */
using System;

namespace VelraRel.Shared.Dto;
public class LoanCalcDto
{
    /// <summary>
    /// Until assigned, dates hold DateTime.MinValue and numbers hold zero, so an unfilled instance
    /// reads as a zero-value loan rather than failing.
    /// </summary>
    public DateTime CommencementDate { get; set; }
    public decimal LoanAmount { get; set; }
    public decimal SecuredCapital { get; set; }
    public decimal InitFee { get; set; }
    public decimal InitFeeDiscounted { get; set; }
    public decimal InterestRate { get; set; }
    public decimal Interest { get; set; }
    public decimal ServiceFee { get; set; }
    public decimal DiscountedServiceFee { get; set; }
    public decimal DiscountOnFee { get; set; }
    public decimal TotalCoc { get; set; }
    public decimal TotalRepayable { get; set; }
    public decimal CustomerPayout { get; set; }
    public bool InitFeeFinanced { get; set; }
    public decimal FirstMonthInterestPerDay { get; set; }
    public decimal SecondMonthInterestPerDay { get; set; }
    /// <summary>
    /// Day counts are int while rates and amounts are decimal, which keeps the money arithmetic in
    /// base 10 without binary rounding.
    /// </summary>
    public int FirstMonthDays { get; set; }
    public int SecondMonthDays { get; set; }
    public decimal FirstMonthBalance { get; set; }
    public decimal SecondMonthBalance { get; set; }
    public decimal FirstMonthInterest { get; set; }
    public decimal SecondMonthInterest { get; set; }
    public decimal ServiceFeeVat { get; set; }
    public decimal InitFeeVat { get; set; }
    public decimal VatPercentage { get; set; }
    public decimal MaxFee { get; set; }
    public decimal FirstMonthProRataServiceFeeIncl { get; set; }
    public decimal FirstMonthServiceFeeDiscounted { get; set; }
    public decimal SecondMonthServiceFeeInclVat { get; set; }
    /// <summary>
    /// Unlike the other amounts this one is nullable, so null can mark a value that was never set,
    /// where a plain decimal would show 0.
    /// </summary>
    public decimal? SecondMonthServiceFeeDiscounted { get; set; }    
    public DateTime MaturityDate { get; set; }
    public decimal InitExVat { get; set; }
    public int DaysInMonth { get; set; }
    public decimal FirstMonthProRataServiceFeeExVat { get; set; }
    public decimal SecondMonthServiceFeeExVat { get; set; }
    public decimal ServiceFeeExVat { get; set; }
    public decimal FirstMonthAccrued { get; set; }
    public decimal SecondMonthAccrued { get; set; }
    public decimal TotalFeesAfterDiscount { get; set; }
    public decimal ServiceFeeDiscounted { get; set; }
}
