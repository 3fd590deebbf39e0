/*
 * Gathers everything needed to submit one buyshop transaction: who, when, the money figures, the
 * goods lines, the tenders and optional loan calculation details. Every property passes straight
 * through to a backing field, so nothing is validated and no change notification is raised here.
 * The field defaults give a new instance a usable starting state.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using VelraRel.Shared.Dto;

namespace VelraRel.Shared.Dto;

public class BuyshopTransactionUploadDto
{
    #region private fields

    /// <summary>
    /// Placeholder number until a real one is assigned.
    /// </summary>
    private string _transactionNumber = "Pending";

    private long _customerId;

    private long _applicationUserId;

    /// <summary>
    /// A new transaction starts as a Buy unless the caller changes the type.
    /// </summary>
    private VelraRel.Model.BuyshopTransType _buyshopTransTypeId = VelraRel.Model.BuyshopTransType.Buy;

    /// <summary>
    /// Taken from the local clock when the instance is constructed, not when it is submitted.
    /// </summary>
    private DateTimeOffset _created = DateTimeOffset.Now;

    /// <summary>
    /// Defaults to seven days after construction, e.g. created at 10:00 on the 1st gives 10:00 on
    /// the 8th; it uses its own Now call, so it is not tied to _created.
    /// </summary>
    private DateTimeOffset _projected = DateTimeOffset.Now.AddDays(7);

    private long _cashierSessionId;

    private string? _notes;

    private bool _initFeePaid;
    public decimal _initFee;

    private decimal _capital;

    /// <summary>
    /// The derived money figures are nullable, so an unset value stays distinct from zero.
    /// </summary>
    private decimal? _securedCapital;

    private decimal? _interest;

    private decimal? _serviceFee;

    private decimal? _totalCoc;

    private decimal? _totalRepayable;

    private decimal? _customerPayout;

    private bool _customerValidationShown;


    private bool _isHouseBuy = false;

    #endregion private fields

    #region public properties

    public string TransactionNumber
    {
        get => _transactionNumber;
        set => _transactionNumber = value;
    }

    public long CustomerId
    {
        get => _customerId;
        set => _customerId = value;
    }

    public long ApplicationUserId
    {
        get => _applicationUserId;
        set => _applicationUserId = value;
    }

    public VelraRel.Model.BuyshopTransType BuyshopTransTypeId
    {
        get => _buyshopTransTypeId;
        set => _buyshopTransTypeId = value;
    }

    public DateTimeOffset Created
    {
        get => _created;
        set => _created = value;
    }

    public DateTimeOffset Projected
    {
        get => _projected;
        set => _projected = value;
    }

    public long CashierSessionId
    {
        get => _cashierSessionId;
        set => _cashierSessionId = value;
    }

    public string? Notes
    {
        get => _notes;
        set => _notes = value;
    }

    public bool InitFeePaid
    {
        get => _initFeePaid;
        set => _initFeePaid = value;
    }

    public decimal InitFee
    {
        get => _initFee;
        set => _initFee = value;
    }

    public decimal Capital
    {
        get => _capital;
        set => _capital = value;
    }

    public decimal? SecuredCapital
    {
        get => _securedCapital;
        set => _securedCapital = value;
    }

    public decimal? Interest
    {
        get => _interest;
        set => _interest = value;
    }

    public decimal? ServiceFee
    {
        get => _serviceFee;
        set => _serviceFee = value;
    }

    public decimal? TotalCoc
    {
        get => _totalCoc;
        set => _totalCoc = value;
    }

    public decimal? TotalRepayable
    {
        get => _totalRepayable;
        set => _totalRepayable = value;
    }

    public decimal? CustomerPayout
    {
        get => _customerPayout;
        set => _customerPayout = value;
    }

    public bool CustomerValidationShown
    {
        get => _customerValidationShown;
        set => _customerValidationShown = value;
    }

    public bool IsHouseBuy
    {
        get => _isHouseBuy;
        set => _isHouseBuy = value;
    }

    /// <summary>
    /// Each instance starts with its own empty lists, so callers can add lines and tenders without
    /// a null check.
    /// </summary>
    public List<BuyshopLineDto> BuyshopLines { get; set; } = new List<BuyshopLineDto>();

    public List<TenderDto> Tenders { get; set; } = new List<TenderDto>();

    public LoanCalcDto? CalcInfo { get; set; }
    #endregion public properties
}
