/*
 * Flat report row for one ReportDate with SSB counts and values by male and female, a CSB count
 * and value, and SSB capital, interest, initiation and book values. No code here ties
 * SsbCountTotal to its parts.
 */
using System;

namespace VelraRel.Shared.Dto;
public class NcrReportDto
{
    public DateTime ReportDate { get; set; }
    public int SsbCountTotal { get; set; }
    public int SsbMaleCount { get; set; }
    public int SsbFemaleCount { get; set; }
    public decimal SsbTotalValue { get; set; }
    public decimal SsbMaleValue { get; set; }
    public decimal SsbFemaleValue { get; set; }
    public int CsbCount { get; set; }
    public decimal CsbValue { get; set; }
    public decimal SsbCapital { get; set; }
    public decimal SsbInterest { get; set; }
    public decimal SsbInitiation { get; set; }
    public decimal SsbBookValueIncl { get; set; }
    public decimal SsbBookValueExcl { get; set; }
}
