-- Stand-in for the store's CashPos SQL Server: the CashPos tables that CashPosExport's mappings write,
-- with each column they name or read, typed from the Phoenix column it comes from. Applied to a new database file.
CREATE TABLE System_User (
    System_User_ID bigint PRIMARY KEY, Salutation_ID bigint, First_Name nvarchar(50), Middle_Name nvarchar(50), Surname nvarchar(50),
    ID_Number nvarchar(25), Identity_Type_ID bigint, Date_Of_Birth datetime, Preferred_Name nvarchar(25), Gender_Code bigint,
    Home_Address_1 nvarchar(150), Home_Address_2 nvarchar(150), Suburb nvarchar(50), Postal_Code nvarchar(10), City_ID bigint,
    Contact_No nvarchar(25), Cell_Number nvarchar(25), Email_Address nvarchar(256), Marital_Status_ID bigint, Ethnicity_ID bigint,
    Leave_Entitlement decimal(18,2), Leave_Carried decimal(18,2), GP_Percentage decimal(18,2), Login_Name nvarchar(20), Start_Date datetime,
    Supervisor_ID bigint, Sales_Code nvarchar(10), Postal_Address_1 nvarchar(150), Postal_Address_2 nvarchar(150), Postal_Suburb nvarchar(50),
    Postal_Post_Code nvarchar(10), Postal_City_ID bigint, Store_ID bigint, AccountType bigint);

CREATE TABLE Seller (
    Seller_ID bigint PRIMARY KEY, First_Name nvarchar(50), Middle_Name nvarchar(50), Surname nvarchar(50), Telephone nvarchar(25),
    Cell_Number nvarchar(25), Email_Address nvarchar(150), Identity_Type_ID bigint, ID_Number nvarchar(50), TV_Licence_No nvarchar(300),
    Address_1 nvarchar(150), Address_2 nvarchar(150), Suburb nvarchar(50), Postal_Code nvarchar(10), City_ID bigint, Customer_Type_ID bigint,
    Gender nvarchar(1), SMSOptOut bit, LoyaltyNumber nvarchar(20), NewsLetterOpt bigint, NewsLetterOptDate datetime, TV_Licence_Type bigint,
    Duplicate bit, CompanyVatNo nvarchar(15), CompanyRegNo nvarchar(15), IsGoldVendor bit);

CREATE TABLE Trading_Day (
    Trading_Day_ID bigint PRIMARY KEY, System_User_ID bigint, Completed_Date datetime, Store_ID bigint, Trading_Date datetime,
    Trading_Locked bit, Day_End_Started datetime, Day_End_Completed datetime, Day_End_Success bit, Last_Error nvarchar(4000),
    Day_End_Upload_Complete datetime, Day_End_User_Session_ID bigint, InitialDayendStart datetime);

CREATE TABLE Cashier_Session (
    Cashier_Session_ID bigint PRIMARY KEY, System_User_ID bigint, Session_Start datetime, Session_End datetime, Trading_Day_ID bigint,
    Cash_Float_Total decimal(18,2), Till_Point_ID bigint, Session_Type_ID bigint, Store_ID bigint);

CREATE TABLE Buyshop_Transaction (
    Buyshop_Transaction_ID bigint PRIMARY KEY, System_User_ID bigint, Created datetime, Transaction_Number nvarchar(15),
    Buyshop_Trans_Type_ID bigint, Buyshop_Trans_Status_ID bigint, Seller_ID bigint, Projected_into_Stock datetime, is_House_Buy bit,
    Cashier_Session_ID bigint, Store_ID bigint, InitiationFeePaid bit, Buyshop_Stage_ID bigint, Comments nvarchar(400), Notes nvarchar(400),
    Payment_Method_ID bigint);

CREATE TABLE Buyshop_Trans_Line (
    Buyshop_Trans_Line_ID bigint PRIMARY KEY, Product_ID bigint, Item_Description nvarchar(300), Serial_Number nvarchar(50), Quantity bigint,
    Unit_Price decimal(18,2), Buyer_RRP decimal(18,2), Line_Total decimal(18,2), Item_Condition_ID bigint, Buyshop_Transaction_ID bigint,
    Store_ID bigint, Product_Category_ID bigint, Product_Brand_ID bigint, Product_Code nvarchar(100), Exclusive_Cost decimal(18,2),
    Vat decimal(18,2), Notes nvarchar(400), BuyerRRPVat decimal(18,2));

CREATE TABLE Sales_Transaction (
    Sales_Transaction_ID bigint PRIMARY KEY, Created datetime, Completed datetime, Cashier_Session_ID bigint, Discount_Percentage decimal(6,2),
    Discount_Authorizer_ID bigint, Transaction_Number nvarchar(25), Sales_Person_ID bigint, Client_ID bigint, Transaction_Total decimal(18,2),
    Vat_Total decimal(18,2), Vat_Percentage decimal(18,2), Amount_Tendered decimal(18,2), Sales_Transaction_Type_ID bigint,
    Sales_Status_ID bigint, Store_ID bigint, Reason nvarchar(250));

CREATE TABLE Sales_Transaction_Line (
    Sale_Transaction_Line_ID bigint PRIMARY KEY, Product_ID bigint, Quantity bigint, RPP decimal(18,2), Discount_Percentage decimal(6,2),
    Discount_Amount decimal(18,2), is_Vat bit, Vat decimal(18,2), Sales_Transaction_ID bigint, Sales_Person_ID bigint, Serial_Number nvarchar(50),
    Discount_Authorizer_ID bigint, Stock_Item_ID bigint, Unit_Cost decimal(18,2), Cost_Vat decimal(18,2));

CREATE TABLE SingleExtensionLog (
    SingleExtensionLogID bigint PRIMARY KEY, Created datetime, SSBID bigint, Reversal bit, Cashier_Session_ID bigint, Authorizer_ID bigint,
    AdminFee decimal(18,2), Interest decimal(18,2), MaturityDate datetime);

CREATE TABLE SSB_Payment (
    SSB_Payment_ID bigint PRIMARY KEY, Payment_Date datetime, Amount_Paid decimal(18,2), Cashier_Session_ID bigint, SSB_ID bigint,
    Store_ID bigint, Vat decimal(18,2), SSB_Payment_Type_ID bigint);

CREATE TABLE Lay_Bye (
    Lay_Bye_ID bigint PRIMARY KEY, Stock_Item_ID bigint, Customer_ID bigint, Purchase_Amount decimal(18,2), Inception_Date datetime,
    Expiry_Date datetime, Contract_Number nvarchar(50), Approved_By_ID bigint, Cancelled datetime, Cancellation_Fee_Percentage decimal(4,2),
    Cancellation_Fee decimal(18,2), Collected_By_Name nvarchar(250), Collected_By_ID_Number nvarchar(50), Identity_Type_ID bigint,
    Sales_Transaction_ID bigint, Cancellation_Approver_ID bigint, Store_ID bigint, Lay_Bye_Status_ID bigint, Serial_Number nvarchar(50),
    Date_Closed datetime, Refunded decimal(18,2), Date_Refunded datetime, User_Refunded_ID bigint, PurchaseAmountVat decimal(18,2),
    cancellationFeeVat decimal(18,2));

CREATE TABLE Lay_Bye_Payment (
    Lay_Bye_Payment_ID bigint PRIMARY KEY, Date_Paid datetime, Amount_Paid decimal(18,2), Cashier_Session_ID bigint, Lay_Bye_ID bigint,
    Refunded bit);

CREATE TABLE Goods_Return (
    Goods_Return_ID bigint PRIMARY KEY, Created datetime, Customer_ID bigint, Packaging_Type_ID bigint, Return_Action_ID bigint,
    Returned_Accessories nvarchar(400), Entered_Till_Slip nvarchar(50), Stock_Item_ID bigint, Return_Reason nvarchar(400),
    Product_Action_ID bigint, Authoriser_ID bigint, Cashier_Session_ID bigint, ReImbursement_Type_ID bigint, Amount_Disbursed decimal(18,2),
    Note_Number nvarchar(50), Store_ID bigint, Sales_Transaction_Line_ID bigint, AmountDisbursedVat decimal(18,2), RefundLater bit,
    RefundCompleted datetime, RefundCashierSessionId bigint);

CREATE TABLE Pricing (
    Pricing_ID bigint PRIMARY KEY, From_Date datetime, To_Date datetime, RRP decimal(18,2), Product_ID bigint, System_User_ID bigint,
    Stock_Item_ID bigint, Store_ID bigint, RRP_VAT decimal(18,2));

CREATE TABLE Stock_Item_Count (
    Stock_Item_Count_ID bigint PRIMARY KEY, Stock_Item_ID bigint, Stock_Holding_Group_ID bigint, Stock_Count bigint, Store_ID bigint);

CREATE TABLE Stock_Cost_Log (
    Stock_Cost_Log_ID bigint PRIMARY KEY, Stock_Item_ID bigint, System_User_ID bigint, Reason nvarchar(400), Old_Cost decimal(18,2),
    New_Cost decimal(18,2), Created datetime);

CREATE TABLE Stock_Movement (
    Stock_Movement_ID bigint PRIMARY KEY, Movement_Date datetime, Item_Stock_Type_ID bigint, Stock_In bigint, Stock_Out bigint,
    Source_Document_ID bigint, Source_Document_Type_ID bigint, Reason nvarchar(150), Notes nvarchar(600), System_User_ID bigint,
    Stock_Holding_Group_ID bigint, Product_ID bigint, Store_ID bigint, Stock_Item_ID bigint, Prev_Count_Val bigint, New_Count_Val bigint);
