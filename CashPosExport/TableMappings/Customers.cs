/*
 * Copies customers from the PostgreSQL source table main.customers into the SQL Server target
 * table Seller, with customer_id becoming Seller_ID; the class is an IMappingDefinition that also
 * carries IStatistics counters. The constructor's ColumnConversions list drives each row: plain
 * pairs copy a column by name, while lambdas shorten phone numbers and turn text enum values into
 * the numeric or letter codes the target stores, with a fixed fallback for null or unknown input.
 * ValidateAndGetStartingPoint reads the highest seller_id already in the target, and
 * CustomWhereFilter with CustomOrderBy pick customers created on or after the '#firstbuyshop#'
 * date, in customer_id order.
 */
using CashPosExport.DataObjects;
using CashPosExport.Helpers;
using CashPosExport.Interfaces;
using Microsoft.Data.SqlClient;
using Npgsql;
using VelraRel.Model;
using VelroLin.Common;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace CashPosExport.TableMappings
{
    internal class Customers : IMappingDefinition, IStatistics
    {

        #region IMapp implementation
        public bool ResetSequence { get; } = true;
           public string Key { get { return "Customers"; } } // Add key for storing in memory.
        public List<string>? CustomSourceColumns { get; private set; }

        public string SourceTableName { get { return "main.customers"; } }
        public string Schema { get { return "main"; } }
        /// <summary>
        /// Backing field for TargetTableName; it defaults to Seller and can be replaced through the
        /// setter.
        /// </summary>
        private string targetTable = "Seller";
        public string ?TargetTableName { get { return targetTable; } set { targetTable = value; } }

        public string SourcePrimaryKey { get { return "customer_id"; } }
        /// <summary>
        /// Backing field for TargetPrimaryKey, defaulting to Seller_Id and replaceable through the
        /// setter.
        /// </summary>
        private string targetPrimaryKey = "Seller_Id";
        public string ?TargetPrimaryKey { get { return targetPrimaryKey; } set { targetPrimaryKey = value; } }

        public List<ColumnConversionDefinition> ? ColumnConversions { get; private set; }
        public DateTime? ProcessingStartTime { get; set; }
        public DateTime? ProcessingEndDateTime { get; set; }
        public TimeSpan? ProcessingDuration { get; set; }
        public int TotalRecordsInserted { get; set; }
        public int RecordsPerPage { get; set; }
        public int PagesProcessed { get; set; }
        public int TotalPages { get; set; }
        public int TotalRecords { get; set; }
        public List<Tuple<string, Func<NpgsqlDataReader, string>>> ?CustomManualInserts { get; set; } 
        public List<string> ?CustomPostSqlCommands { get; set; } 
        public long LastIdentityValue { get; set; }
        /// <summary>
        /// Returning null means this mapping supplies no per-row existence check.
        /// </summary>
        public Func<SqlServerHelper, SqlConnection, NpgsqlDataReader, CancellationToken, Task<Result<bool>>> ?CheckExistsInTargetAsync { get { return null; } }

        public Func<SqlServerHelper, PostgresSqlHelper, NpgsqlDataSource, CancellationToken, Task<Result<long>>> ?ValidateAndGetStartingPoint { get { return async (SqlServerHelper sqlHelper, PostgresSqlHelper pgHelper, NpgsqlDataSource dataSource, CancellationToken cancellationToken) =>
        {
            var query = "Select Max(seller_id) from Seller";
            // Reads MAX(seller_id) from the target; a reader with no rows yields 0.
            var resultExist = await  sqlHelper.ExecuteSqlReaderAsync<long>(query, "Get last record from target table.", reader =>
            {
                if (reader.HasRows)
                {
                    reader.Read();
                    return reader.GetInt64(0);
                }
                return 0;
            }, cancellationToken);
            // A zero maximum is reported as an error in the same way as a failed query, so only a
            // nonzero id comes back as a starting point.
            if (!resultExist.Success || resultExist.Value == 0)
            {
                return Result<long>.Error("Unable to verify last target row.");
            }
            var lastCheck = resultExist.Value;
            // The highest seller id goes back as the Value of a Failed result with an empty
            // message; with seller ids 1 to 840 the Value is 840.
            return Result<long>.Failed("", null, lastCheck);
        }; } }
        public string OverrideSourceSelect { get; }
        public Action<NpgsqlDataReader, long> AddToMapping { get; set; }
        /// <summary>
        /// Compares only the date part of created with the date in the '#firstbuyshop#' token.
        /// </summary>
        public string CustomWhereFilter { get; set; } = "Date(created)>= Date('#firstbuyshop#')";
        public string CustomOrderBy { get; set; } = $"customer_id ASC";
        #endregion CustomerSeller IMapp implementation
     
        #region CustomerSeller Constructor
        public Customers()
        {
            // Entries without a lambda copy the source value under the new column name; entries
            // with one rewrite it first.
            this.ColumnConversions =
             [
                    new("customer_id", "Seller_ID"),
            new("first_name", "First_Name"),
            new("middle_name", "Middle_Name"),
            new("surname", "Surname"),
            new("telephone", "Telephone", inData => inData == null ? "NULL" : (inData.ToString()!.Length>25 ? inData.ToString()!.Substring(0,24) : inData.ToString()!)),
            new("cell_number", "Cell_Number", inData => inData == null ? "NULL" : (inData.ToString()!.Length>25 ? inData.ToString()!.Substring(0,24) : inData.ToString()!)),
            new("email_address", "Email_Address"),
            new("customer_identity_type", "Identity_Type_ID", inData => {
                if(inData==null)
                return "1";
                       // The parse ignores case: SouthAfricanId gives "2", Passport "3" and
                       // DriverLicense "4"; null, Unknown, unparsable text or any other member
                       // gives "1".
                       var parsed = Enum.TryParse<IdentityType>(inData.ToString(), true, out var customerIdentityType);
                return parsed switch
                {
                    true => customerIdentityType switch
                    {
                        IdentityType.Unknown => "1", 
                        IdentityType.SouthAfricanId => "2",
                        IdentityType.Passport => "3",
                        IdentityType.DriverLicense => "4",
                        _ => "1",
                    },
                    false => "1"
                };
                }),
            new("id_number", "ID_Number"),
            new("tv_licence_no", "TV_Licence_No"),
            new("address1", "Address_1"),
            new("address2", "Address_2"),
            new("suburb", "Suburb"),
            new("postal_code", "Postal_Code"),
            new("city_id", "City_ID"),
            new("customer_trade_type", "Customer_Type_ID", inData => {
                if(inData==null)
                return "3";
                       // COMPANY maps to "2" and INDIVIDUAL to "1"; GOVERNMENT, CASH, null,
                       // unparsable text or any other member all give "3".
                       var parsed = Enum.TryParse<CustomerType>(inData.ToString(), true, out var customerType);
                return parsed switch
                {
                    true => customerType switch
                    {
                        CustomerType.COMPANY => "2",
                        CustomerType.INDIVIDUAL => "1",
                        CustomerType.GOVERNMENT => "3",
                        CustomerType.CASH => "3",
                        _ => "3",
                    },
                    false => "3"
                };
                }),
            new("customer_gender", "Gender", inData => {
                if(inData==null)
                return "M";
                // Only Female gives "F"; Male, Unknown, null or unparsable text such as "x" all
                // give "M".
                var parsed = Enum.TryParse<Gender>(inData.ToString(), true, out var customerGender);
                return parsed switch
                {
                    true => customerGender switch
                    {
                        Gender.Unknown => "M",
                        Gender.Male => "M",
                        Gender.Female => "F",
                        _ => "M"
                    },
                    _ => "M"
                };
                }),
            new("sms_opt_out", "SMSOptOut"),
            new("loyalty_number", "LoyaltyNumber"),
            new ( "newsletter_opt", "NewsLetterOpt"),
            new ( "newsletter_opt_date", "NewsLetterOptDate"),
            new ( "customer_tv_licence_type", "TV_Licence_Type", inData => {
                                if(inData==null)
                return "1";
                // NONE and CASH give "1", the same code as null and unparsable text; DEBIT_ORDER
                // gives "4", STOP_ORDER "5" and VOUCHER "7".
                var parsed = Enum.TryParse<TvLicenceType>(inData.ToString(), true, out var customerTvLicenceType);
                return parsed switch
                {
                    true => customerTvLicenceType switch
                    {
                        TvLicenceType.NONE => "1",
                        TvLicenceType.CASH => "1",
                        TvLicenceType.DEBIT_ORDER => "4",
                        TvLicenceType.STOP_ORDER => "5",
                        TvLicenceType.VOUCHER => "7",
                        _ => "1",
                    },
                    _ => "1"
                };
                }),
            new ( "duplicate", "Duplicate"),
            new ( "company_vat_no", "CompanyVatNo"),
            new ( "company_reg_no", "CompanyRegNo"),
             new ( "is_gold_vendor", "IsGoldVendor"),
             ];

        }
        #endregion
    }
}
