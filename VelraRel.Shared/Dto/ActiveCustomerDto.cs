/*
 * Carries one customer's name, contact details and most recent sale and buy dates; every field is
 * nullable, so any of them may be absent.
 */
using System;

namespace VelraRel.Shared.Dto
{
    public class ActiveCustomerDto
    {
        public string? CustomerName { get; set; }
        public string? CustomerEmail { get; set; } = null;
        public string? CustomerPhone { get; set; } = null;
        public string? CustomerCell { get; set; } = null;
        public DateTime? LastSale { get; set; } = null;
        public DateTime? LastBuy { get; set; } = null;
    }
}
