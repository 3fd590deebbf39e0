/*
 * Bindable record of one serial swap, linking a goods return, sales transaction and line, old and
 * new serials, and an authorizer. Each [ObservableProperty] field makes the CommunityToolkit
 * generator emit a public property that raises PropertyChanged, which is why the class is partial.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;
using CommunityToolkit.Mvvm.ComponentModel;
using VelraRel.Model;

namespace VelraRel.Shared.Dto;
public partial class InstantExchangeLogDto : ObservableObject
{
    [ObservableProperty]
    private long instantExchangeLogId;

    [ObservableProperty]
    private DateTimeOffset created;

    [ObservableProperty]
    private long goodsReturnId;

    [ObservableProperty]
    private long salesTransactionId;

    [ObservableProperty]
    private long salesTransactionLineId;

    [ObservableProperty]
    private string oldSerial;

    [ObservableProperty]
    private string newSerial;

    [ObservableProperty]
    private long authorizerId;
}
