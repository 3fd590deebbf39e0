/*
 * Describes how rows of the PostgreSQL table authentication.asp_net_users are copied into the SQL
 * Server System_User table. The constructor builds the column-by-column conversion list, where
 * some entries turn enum names into target lookup ids or truncate text. CheckExistsInTargetAsync
 * tests one source row against the target by login name and id. ValidateAndGetStartingPoint reads
 * the highest System_User_ID already in the target. The remaining properties hold table names,
 * filters, timings and counters for the export that uses this definition.
 */
using CashPosExport.DataObjects;
using CashPosExport.Helpers;
using CashPosExport.Interfaces;
using Microsoft.Data.SqlClient;
using Npgsql;
using VelraRel.Model;

namespace CashPosExport.TableMappings;

class SystemUsers : IMappingDefinition, IStatistics
{
    public bool ResetSequence => false;

    public string Key => "SystemUsers";
    public List<string> CustomSourceColumns { get; private set; }
    public string SourceTableName => "authentication.asp_net_users";
    public string Schema { get; } = "authentication";
    public string TargetTableName { get; set; } = "System_User";
    public string SourcePrimaryKey => "id";
    public string TargetPrimaryKey { get; set; } = "System_User_Id";
    /// <summary>
    /// Source rows with id 0 or below are left out.
    /// </summary>
    public string? CustomWhereFilter { get; set; } = "id > 0";
    public string? CustomOrderBy { get; set; } = " id ASC";
    
    public List<ColumnConversionDefinition> ColumnConversions { get; private set; }
    public DateTime? ProcessingStartTime { get; set; }
    public DateTime? ProcessingEndDateTime { get; set; }
    public TimeSpan? ProcessingDuration { get; set; }
    public int TotalRecordsInserted { get; set; }
    public int RecordsPerPage { get; set; }
    public int PagesProcessed { get; set; }
    public int TotalPages { get; set; }
    public int TotalRecords { get; set; }
    public List<string>? CustomPostSqlCommands { get; set; }
    public List<Tuple<string, Func<NpgsqlDataReader, string>>>? CustomManualInserts { get; }
    public long LastIdentityValue { get; set; }
    /// <summary>
    /// Reads id and oldlogin_name from the current source row and counts target rows that match
    /// both. The reader must be positioned on a row whose select includes these two columns.
    /// </summary>
    public Func<SqlServerHelper, SqlConnection, NpgsqlDataReader, CancellationToken, Task<Result<bool>>>? CheckExistsInTargetAsync => async (sqlHelper, sqlConnection, reader, cancellationToken) =>
    {

        var cashPosUserId = reader.GetInt64(reader.GetOrdinal("id"));
        // oldlogin_name is also the source of Login_Name in ColumnConversions, so the check
        // compares the same value that would be inserted.
        var loginName = reader.GetString(reader.GetOrdinal("oldlogin_name"));

        var result = await sqlHelper.ExecuteSqlScalarAsync("SELECT COUNT(0) FROM [SYSTEM_USER] WHERE login_name = @loginName and system_user_id = @systemUserId", sqlConnection, "Check for exist user.", cancellationToken,
            new SqlParameter("@loginName", loginName), new SqlParameter("@systemUserId", cashPosUserId));

        if (!result.Success)
        {
            return Result<bool>.Error(result.Message ?? "Unable to perform exists check.");
        }

        // Any positive count means the user exists, and the source id is returned as text together
        // with true. For example, source id 17 with a matching login gives ("17", true). A login
        // stored under a different id counts as missing and falls through to false.
        if (Convert.ToInt64(result.Value) > 0)
        {
            return Result<bool>.Successful(cashPosUserId.ToString(), null, true);
        }
        return Result<bool>.Successful(false);
    };
    /// <summary>
    /// Fetches the row with the highest System_User_ID from the target. An empty table makes the
    /// reader callback return null, which becomes an error result.
    /// </summary>
    public Func<SqlServerHelper, PostgresSqlHelper, NpgsqlDataSource, CancellationToken, Task<Result<long>>>? ValidateAndGetStartingPoint => async (sqlHelper, pgHelper, dataSource,cancellationToken) =>
    {
        var query = @"Select Top(1) System_User_ID,Login_Name from [System_User] order by System_User_ID desc";

        var result = await sqlHelper.ExecuteSqlReaderAsync<CheckUserDto>(query, "Get last record from target table.", (reader) =>
        {
            if (reader.HasRows)
            {
                reader.Read();
                // Column 0 is System_User_ID and column 1 is Login_Name, matching the select
                // order.
                return new CheckUserDto(reader.GetInt64(0),reader.GetString(1));
            }
            return null;
        }, cancellationToken);

        if (!result.Success || result.Value == null)
        {
            return Result<long>.Error("Unable to verify last target row.");
        }
        var lastIds = result.Value;
        // The highest target id is returned as the value of a Failed result with an empty message.
        // For example, a target whose top id is 250 returns Failed carrying 250.
        return Result<long>.Failed("", null, lastIds.SystemUserId);
    };

    public string? OverrideSourceSelect { get; }
    public Action<NpgsqlDataReader, long>? AddToMapping { get; set; }


    public SystemUsers()
    {
        // Entries that have a transformFunc turn the source value into the string, or null, used
        // for that target column.
        ColumnConversions = new List<ColumnConversionDefinition>
        {
            new ColumnConversionDefinition(
                sourceColumnName: "id",
                targetColumnName: "System_User_ID"),


             new ColumnConversionDefinition(
                sourceColumnName: "user_salutation",
                targetColumnName: "Salutation_ID",
                transformFunc: (inData) =>
                {
                    // Null, None, Mr and any name that does not parse case-insensitively as a
                    // Salutation all give "1". For example, "mrs" parses to Mrs and yields "2",
                    // while an unrecognised title falls to the default "1".
                    return inData == null ? "1" : Enum.TryParse(inData.ToString(), true, out Salutation salutation) switch
                    {
                        true when salutation == Salutation.None => "1",
                        true when salutation == Salutation.Mr => "1",
                        true when salutation == Salutation.Mrs => "2",
                        true when salutation == Salutation.Ms => "3",
                        true when salutation == Salutation.Miss => "4",
                        true when salutation == Salutation.Dr => "5",
                        _ => "1",
                    };

                }),
             new ColumnConversionDefinition(
                sourceColumnName: "first_name",
                targetColumnName: "First_Name"),
             new ColumnConversionDefinition(
                sourceColumnName: "middle_name",
                targetColumnName: "Middle_Name"),

            new ColumnConversionDefinition(
                sourceColumnName: "surname",
                targetColumnName: "Surname"),
             new ColumnConversionDefinition(
                sourceColumnName: "id_number",
                targetColumnName: "ID_Number",
                 transformFunc: (inData) =>
              {
                  // Null becomes an empty string and text longer than 25 characters is cut to its
                  // first 25. A 30-character id number therefore keeps characters 1 to 25.
                  return inData != null ? inData.ToString().Length > 25 ? inData.ToString().Substring(0, 25) : inData.ToString() : "";
              }),
             new ColumnConversionDefinition(
                sourceColumnName: "user_identity_type",
                targetColumnName: "Identity_Type_ID",
                transformFunc: inData =>
                {
                    // Null or an unmatched value defaults to "1", the same id as Passport.
                    // SouthAfricanId, for example, becomes "4".
                    return inData == null ? "1" : Enum.TryParse(inData.ToString(), true, out IdentityType identityType) switch
                    {
                        true when identityType == IdentityType.Passport => "1",
                        true when identityType == IdentityType.SocialInsuranceNumber => "2",
                        true when identityType == IdentityType.DriverLicense => "3",
                        true when identityType == IdentityType.SouthAfricanId => "4",
                        _ => "1",
                    };
                }),
             new ColumnConversionDefinition(
                sourceColumnName: "date_of_birth",
                targetColumnName: "Date_Of_Birth"),
             new ColumnConversionDefinition(
                sourceColumnName: "preferred_name",
                targetColumnName: "Preferred_Name",
                 transformFunc: (inData) =>
                  {
                      // Uses the same 25-character cut as ID_Number, with null turned into an
                      // empty string.
                      return inData != null ? inData.ToString().Length > 25 ? inData.ToString().Substring(0, 25) : inData.ToString() : "";
                  }),
             new ColumnConversionDefinition(
                            sourceColumnName: "gender",
                            targetColumnName: "Gender_Code",
                            transformFunc: (inData) =>
                            {
                                // Among non-null values, only a case-insensitive "male" gives "1",
                                // so "Female" or "M" give "0". A null gender also gives "1".
                                return inData != null ? string.Equals(inData.ToString(), "male", StringComparison.OrdinalIgnoreCase) ? "1" : "0" : "1";
                            }),

           new ColumnConversionDefinition(
                sourceColumnName: "home_address_1",
                targetColumnName: "Home_Address_1"),
           new ColumnConversionDefinition(
                sourceColumnName: "home_address_2",
                targetColumnName: "Home_Address_2"),
           new ColumnConversionDefinition(
                sourceColumnName: "suburb",
                targetColumnName: "Suburb"),
           new ColumnConversionDefinition(
                sourceColumnName: "postal_code",
                targetColumnName: "Postal_Code"),
           new ColumnConversionDefinition(
                sourceColumnName: "city_id",
                targetColumnName: "City_ID"),
           new ColumnConversionDefinition(
                sourceColumnName: "contact_no",
                targetColumnName: "Contact_No",
                 transformFunc: (inData) =>
                 {
                      // Contact_No and Cell_Number below both use the same null-to-empty rule and
                      // 25-character truncation.
                      return inData != null ? inData.ToString().Length > 25 ? inData.ToString().Substring(0, 25) : inData.ToString() : "";
                 }),
            new ColumnConversionDefinition(
                sourceColumnName: "cell_number",
                targetColumnName: "Cell_Number",
                 transformFunc: (inData) =>
                 {
                     return inData != null ? inData.ToString().Length > 25 ? inData.ToString().Substring(0, 25) : inData.ToString() : "";
                 }),
            new ColumnConversionDefinition(
                            sourceColumnName: "email",
                            targetColumnName: "Email_Address"),
            new ColumnConversionDefinition(
                sourceColumnName: "marital_status",
                targetColumnName: "Marital_Status_ID",
                transformFunc: (inData) =>
                {
                    // Unlike salutation, null or an unmatched name stays null instead of taking a
                    // default id. None, Married, DomesticPartner and CivilUnion all share "2",
                    // while "widower" gives "4".
                    return inData == null ? null : Enum.TryParse(inData.ToString(), true, out MaritalStatus maritalStatus) switch
                    {
                        true when maritalStatus == MaritalStatus.None => "2",
                        true when maritalStatus == MaritalStatus.Divorced => "1",
                        true when maritalStatus == MaritalStatus.Married => "2",
                        true when maritalStatus == MaritalStatus.Widow => "3",
                        true when maritalStatus == MaritalStatus.Widower => "4",
                        true when maritalStatus == MaritalStatus.DomesticPartner => "2",
                        true when maritalStatus == MaritalStatus.CivilUnion => "2",
                        _ => null,
                    };
                }),
           new ColumnConversionDefinition(
                sourceColumnName: "ethnicity",
                targetColumnName: "Ethnicity_ID",
                transformFunc: (inData) =>
                {
                    // NotSet, null and unmatched names all give null. The five named groups map to
                    // "1" through "5" in the order listed.
                    return inData == null ? null : Enum.TryParse(inData.ToString(), true, out Ethnicity ethnicity) switch
                    {
                        true when ethnicity == Ethnicity.NotSet => null,
                        true when ethnicity == Ethnicity.Asian => "1",
                        true when ethnicity == Ethnicity.Coloured => "2",
                        true when ethnicity == Ethnicity.Black => "3",
                        true when ethnicity == Ethnicity.White => "4",
                        true when ethnicity == Ethnicity.Indian => "5",
                        _ => null,
                    };
                }),

           new ColumnConversionDefinition(
                sourceColumnName: "leave_entitlement",
                targetColumnName: "Leave_Entitlement"),
           new ColumnConversionDefinition(
                sourceColumnName: "leave_carried",
                targetColumnName: "Leave_Carried"),
           new ColumnConversionDefinition(
                sourceColumnName: "gp_percentage",
                targetColumnName: "GP_Percentage"),
           new ColumnConversionDefinition(
                sourceColumnName: "oldlogin_name",
                targetColumnName: "Login_Name"),
           new ColumnConversionDefinition(
                sourceColumnName: "start_date",
                targetColumnName: "Start_Date"),
           new ColumnConversionDefinition(
                sourceColumnName: "supervisor_id",
                targetColumnName: "Supervisor_ID",
                transformFunc: (inData) => null),
           new ColumnConversionDefinition(
                sourceColumnName: "sales_code",
                targetColumnName: "Sales_Code"),
           new ColumnConversionDefinition(
                sourceColumnName: "postal_address_1",
                targetColumnName: "Postal_Address_1"),
           new ColumnConversionDefinition(
                sourceColumnName: "postal_address_2",
                targetColumnName: "Postal_Address_2"),
           new ColumnConversionDefinition(
                sourceColumnName: "postal_suburb",
                targetColumnName: "Postal_Suburb"),
           new ColumnConversionDefinition(
                sourceColumnName: "postal_post_code",
                targetColumnName: "Postal_Post_Code"),
           new ColumnConversionDefinition(
                sourceColumnName: "postal_city_id",
                targetColumnName: "Postal_City_ID"),
             new ColumnConversionDefinition(
                sourceColumnName: "1 as store_id",
                targetColumnName: "Store_ID"),
             new ColumnConversionDefinition(
                sourceColumnName: "account_type",
                targetColumnName: "AccountType",
                 transformFunc: inData =>
                 {

                     // Every row gets AccountType "1" whatever account_type holds. Similarly,
                     // Supervisor_ID above is always null, and Store_ID comes from the select
                     // expression "1 as store_id" rather than a stored column.
                     return "1";
                 }
                ),
        };
    }
}
