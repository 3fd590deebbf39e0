/*
 * Holds an owed balance split into Capital, InitFee, Interest and ServiceFee amounts.
 */
namespace VelraRel.Shared.Dto;
public class LoanOwingDto
{
    public decimal Capital { get; set; }
    public decimal InitFee { get; set; }
    public decimal Interest { get; set; }
    public decimal ServiceFee { get; set; }
}
