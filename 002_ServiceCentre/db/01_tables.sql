-- 01_tables.sql: the tables (and the one view) that the program's SQL reads and writes.
-- Columns and types come from the statements in src/: ids are bigint, money and quantities decimal(18,2),
-- dates datetime, flags bit, text nvarchar. Keys and identities only where the code relies on them:
-- id_dispenser keeps one row per table name for the id procedures (02_procedures.sql); AccLedger gets
-- its ids from the table, since its INSERTs name no id column.

CREATE TABLE AccAdvanceExpenses (
    AdvExpId bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    AdvanceExpenses nvarchar(255)
)
GO
CREATE TABLE AccEmpExpTransactions (
    AdvExpId bigint,
    AdvAvlBalance decimal(18,2),
    AdvCreditor decimal(18,2),
    AdvDebitor decimal(18,2),
    AdvExpenses bigint,
    AdvOpeningBal decimal(18,2),
    AdvTransactionDate datetime,
    AdvTransactionType nvarchar(255),
    ByLedger bigint,
    Narration nvarchar(max),
    TechId bigint,
    ToLedger bigint,
    Updated datetime,
    UpdatedBy bigint
)
GO
CREATE TABLE AccLedger (
    LedgerId bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    AccountType nvarchar(255),
    LedgerName nvarchar(255),
    OpeningBalance decimal(18,2),
    OpeningDate datetime
)
GO
CREATE TABLE AccTransactions (
    TransactionId bigint,
    ByLedger bigint,
    Credit decimal(18,2),
    Debit decimal(18,2),
    Narration nvarchar(MAX),
    TechId bigint,
    ToLedger bigint,
    TransactionDate datetime,
    Updated datetime,
    UpdatedBy bigint
)
GO
CREATE TABLE AccUnderLedger (
    UnderLedgerId bigint,
    UnderLedger nvarchar(255)
)
GO
CREATE TABLE Answer (
    Answer nvarchar(max),
    MappingId bigint,
    MappingType int,
    Questionid bigint
)
GO
CREATE TABLE Answer1 (
    Answer1 nvarchar(max),
    MappingId1 bigint,
    MappingType1 int,
    Question1Id bigint
)
GO
CREATE TABLE Answer2 (
    Answer2 nvarchar(max),
    MappingId2 bigint,
    MappingType2 int,
    Question2Id bigint
)
GO
CREATE TABLE AppointmentDetails (
    AppId bigint,
    ModelName nvarchar(255),
    Product nvarchar(255),
    QuotationId nvarchar(255)
)
GO
CREATE TABLE Area (
    Area nvarchar(255),
    AreaCode bigint,
    ZoneCode bigint,
    BranchId bigint,
    Updated datetime
)
GO
CREATE TABLE BrandNames (
    Description nvarchar(255)
)
GO
CREATE TABLE Client (
    ClientId bigint,
    ClientName nvarchar(255)
)
GO
CREATE TABLE ClientInvoiceDetail (
    Amount decimal(18,2),
    Description nvarchar(MAX),
    GLNo nvarchar(255),
    Qty decimal(18,2),
    Rate decimal(18,2),
    Ref1 nvarchar(255),
    Ref2 nvarchar(255),
    Ref3 nvarchar(255),
    ReferenceID bigint,
    Type nvarchar(255)
)
GO
CREATE TABLE ClientReceipts (
    ReceiptId bigint,
    Amount decimal(18,2),
    Description nvarchar(255),
    InvoiceId bigint,
    ReceiptDate datetime,
    ReceiptMode nvarchar(255),
    Discount decimal(18,2),
    Updated datetime,
    UpdatedBy bigint
)
GO
CREATE TABLE Company (
    Id bigint,
    Address nvarchar(MAX),
    Area nvarchar(255),
    BranchID bigint,
    City nvarchar(255),
    Company nvarchar(255),
    Email nvarchar(255),
    GSTINNo nvarchar(255),
    Phones nvarchar(255),
    Profile nvarchar(MAX),
    TaxInfo1 nvarchar(255),
    TaxInfo2 nvarchar(255),
    TaxInfo3 nvarchar(255),
    Web nvarchar(255),
    Zone nvarchar(255)
)
GO
CREATE TABLE Compliants (
    Description nvarchar(255),
    Techpoints float
)
GO
CREATE TABLE ContractMachines (
    ContractId bigint,
    MachineId bigint,
    Updated datetime
)
GO
CREATE TABLE Contracts (
    ContractId bigint,
    Active bit,
    AgreementDate datetime,
    Amount decimal(18,2),
    AuthorisedBy bigint,
    Bankname nvarchar(255),
    CallReferredBy nvarchar(255),
    Cheque nvarchar(255),
    ChequeDate datetime,
    Commision decimal(18,2),
    ContEndDate datetime,
    ContractDate datetime,
    ContractState int,
    ContractTypeId bigint,
    ContStartDate datetime,
    CustomerId bigint,
    Deductions decimal(18,2),
    Detail nvarchar(MAX),
    EnrolType nvarchar(255),
    NetAmount decimal(18,2),
    OfferType nvarchar(255),
    OnceInMonths int,
    PaymentType nvarchar(255),
    PendingAutoRenewalApproval int,
    PrimaryContractId bigint,
    RefNo nvarchar(255),
    SchemeTypeId bigint,
    ServiceCounts int,
    Tax decimal(18,2),
    TaxName nvarchar(255),
    TaxRate decimal(18,2),
    TaxSub1Amount decimal(18,2),
    TaxSub1Name nvarchar(255),
    TaxSub1Rate decimal(18,2),
    TDS decimal(18,2),
    TechId bigint,
    TechPercent decimal(18,2),
    Updated datetime
)
GO
CREATE TABLE ContractServices (
    ContractId bigint,
    CompletionDate datetime,
    ConSchedule nvarchar(255),
    ConScheduleDate datetime,
    ContractCount int,
    JobId bigint,
    TechAmount decimal(18,2),
    TechnicianCode bigint,
    Updated datetime
)
GO
CREATE TABLE CustCategory (
    BranchID bigint,
    Code int,
    Description nvarchar(255),
    Updated datetime
)
GO
CREATE TABLE Customer (
    Address nvarchar(max),
    AreaCode bigint,
    City nvarchar(255),
    ContactPerson nvarchar(255),
    Custcat bigint,
    CustCode bigint,
    CustomerName nvarchar(255),
    CustomerNo nvarchar(255),
    Customertype nvarchar(255),
    Detail nvarchar(max),
    Dob datetime,
    Email nvarchar(255),
    EmailAdmin nvarchar(255),
    EmailCEO nvarchar(255),
    Landmark nvarchar(255),
    Mobile1 nvarchar(255),
    Mobile2 nvarchar(255),
    Phone1 nvarchar(255),
    Phone2 nvarchar(255),
    Pinno bigint,
    Relationid bigint,
    Statecode bigint,
    Updated datetime,
    ZoneCode bigint,
    BranchId bigint,
    Address1 nvarchar(max),
    AreaCode1 bigint,
    City1 nvarchar(255),
    Landmark1 nvarchar(255),
    Pinno1 bigint,
    StateCode1 bigint,
    ZoneCode1 bigint,
    ServiceTax nvarchar(255),
    VAT nvarchar(255)
)
GO
CREATE TABLE CustomerFeedback (
    Feedback nvarchar(MAX),
    JobId bigint,
    ReCustFeedback nvarchar(MAX),
    TechId bigint,
    TechnicianId bigint,
    Updated datetime
)
GO
CREATE TABLE CustomerReceipts (
    Amount decimal(18,2),
    Cheque nvarchar(255),
    ChequeDate datetime,
    Description nvarchar(255),
    Discount decimal(18,2),
    InvoiceId bigint,
    ReceiptDate datetime,
    ReceiptMode nvarchar(255),
    ReceiptId bigint,
    Updated datetime,
    UpdatedBy bigint
)
GO
CREATE TABLE Custominvoice (
    InvoiceId bigint,
    Advance decimal(18,2),
    Amount decimal(18,2),
    CustomerId bigint,
    Discount decimal(18,2),
    InvoiceDate datetime,
    NetAmount decimal(18,2),
    Opt1 nvarchar(255),
    Opt1Rate decimal(18,2),
    Opt1Value nvarchar(255),
    Opt2 nvarchar(255),
    Opt2Value nvarchar(255),
    Opt3 nvarchar(255),
    Opt3Rate decimal(18,2),
    Opt3Value nvarchar(255),
    Opt4 nvarchar(255),
    Opt4Rate decimal(18,2),
    Opt4Value nvarchar(255),
    OrderDate datetime,
    Others decimal(18,2),
    PONumber nvarchar(255),
    Ref1 nvarchar(255),
    Tax decimal(18,2),
    UpdateBy bigint,
    Updated datetime
)
GO
CREATE TABLE CustomInvoiceDetail (
    InvoiceId bigint,
    Amount decimal(18,2),
    Description nvarchar(MAX),
    Qty decimal(18,2),
    Rate decimal(18,2),
    Tax decimal(18,2),
    Unit nvarchar(255)
)
GO
CREATE TABLE DealerCategory (
    BranchID bigint,
    DealerCatCode bigint,
    Description nvarchar(255),
    Updated datetime
)
GO
CREATE TABLE Dealers (
    DealerId bigint,
    Address nvarchar(MAX),
    BankDetails nvarchar(MAX),
    City nvarchar(255),
    ContactPerson nvarchar(255),
    DealerName nvarchar(255),
    Email nvarchar(255),
    Mobile1 nvarchar(255),
    Phone1 nvarchar(255),
    Taxnumber nvarchar(255),
    Updated datetime
)
GO
CREATE TABLE EMI (
    EmiId bigint,
    Amount decimal(18,2),
    ContractId bigint,
    CustomerId bigint,
    EmiEndDate datetime,
    EmiStartDate datetime,
    InvoiceId bigint,
    NetAmount decimal(18,2),
    OnceInMonths bigint,
    ServiceCounts bigint,
    Updated datetime
)
GO
CREATE TABLE EMIServices (
    EmiId bigint,
    EmiCount bigint,
    EmiSchedule nvarchar(255),
    EmiScheduleDate datetime,
    Updated datetime
)
GO
CREATE TABLE EmpCategory (
    BranchID bigint,
    Description nvarchar(255),
    Empcatcode bigint,
    Updated datetime
)
GO
CREATE TABLE Employee (
    EmpId bigint,
    Empcatcode bigint,
    EmpName nvarchar(255),
    Suspended bit
)
GO
CREATE TABLE EmpVehicleTrack (
    Amount decimal(18,2),
    EmployeeId bigint,
    Rate decimal(18,2),
    Readingend decimal(18,2),
    Readingstart decimal(18,2),
    TrackDate datetime
)
GO
CREATE TABLE Functions (
    Functionid bigint,
    Description nvarchar(255),
    ModuleName nvarchar(255)
)
GO
CREATE TABLE G_ContractScheme (
    ConScheme nvarchar(255),
    ConSchemeId bigint
)
GO
CREATE TABLE G_ContractType (
    ConType nvarchar(255),
    ConTypeId bigint
)
GO
CREATE TABLE G_Discount (
    Discount decimal(18,2)
)
GO
CREATE TABLE G_Models (
    Description nvarchar(255),
    ServiceCount nvarchar(255),
    ServiceEvery nvarchar(255)
)
GO
CREATE TABLE G_Reason (
    Reason nvarchar(255)
)
GO
CREATE TABLE G_Units (
    Description nvarchar(255)
)
GO
CREATE TABLE GroupingMachines (
    Id bigint,
    Brand nvarchar(255),
    HasSerial bit,
    ItemCode nvarchar(255),
    Model nvarchar(255),
    OutDoorModel nvarchar(255),
    Star nvarchar(255),
    Tonne nvarchar(255),
    Type nvarchar(255),
    Updated datetime
)
GO
CREATE TABLE GroupMachine (
    BrandName nvarchar(255),
    MacTypeId bigint,
    ModuelName nvarchar(255)
)
GO
CREATE TABLE id_dispenser (
    TableName nvarchar(100) NOT NULL PRIMARY KEY,
    LastId bigint NOT NULL
)
GO
CREATE TABLE Invoice (
    InvoiceId bigint,
    Amount decimal(18,2),
    BEDAmount decimal(18,2),
    BEDPercent decimal(18,2),
    BranchID bigint,
    CGSTTaxAmount decimal(18,2),
    ChallanDate datetime,
    ClientId bigint,
    CompanyId int,
    ContractId bigint,
    CustomerId bigint,
    DCDate datetime,
    DCNumber nvarchar(255),
    DeliveryAddress nvarchar(MAX),
    Deliveryterms nvarchar(MAX),
    Despatchdate datetime,
    Despatchno nvarchar(255),
    Despdetail nvarchar(MAX),
    Destination nvarchar(255),
    Discount decimal(18,2),
    EDUAmount decimal(18,2),
    EDUPercent decimal(18,2),
    Empcode nvarchar(255),
    FreightCharges decimal(18,2),
    GLNo nvarchar(255),
    IGSTTaxAmount decimal(18,2),
    Insurance decimal(18,2),
    InvoiceDate datetime,
    InvoiceNumber nvarchar(255),
    InvoiceType int,
    JobId bigint,
    NetAmount decimal(18,2),
    OrderDate datetime,
    OtherRef nvarchar(255),
    Others decimal(18,2),
    PackingCharge decimal(18,2),
    PandFAmount decimal(18,2),
    PandFDesc nvarchar(255),
    PandFPercent decimal(18,2),
    Podate datetime,
    Ref1 nvarchar(255),
    Ref2 nvarchar(255),
    Ref3 nvarchar(255),
    Ref4 nvarchar(255),
    SEDUAmount decimal(18,2),
    SEDUDesc nvarchar(255),
    SEDUPercent decimal(18,2),
    ServiceAmount decimal(18,2),
    ServiceCharges decimal(18,2),
    Servicedate datetime,
    ServiceDesc nvarchar(255),
    Serviceno nvarchar(255),
    ServicesInvoiceId bigint,
    SGSTTaxAmount decimal(18,2),
    SpareInvoiceId bigint,
    Tax decimal(18,2),
    TaxableAmount decimal(18,2),
    TermsOfPayment nvarchar(MAX),
    TransportAmount decimal(18,2),
    TransportDesc nvarchar(255),
    UpdateBy bigint,
    Updated datetime,
    VATAmount decimal(18,2),
    VATDesc nvarchar(255),
    VATPercent decimal(18,2)
)
GO
CREATE TABLE InvoiceDetail (
    InvoiceId bigint,
    Amount decimal(18,2),
    BranchID bigint,
    CGSTTax decimal(18,2),
    Description nvarchar(MAX),
    HSNCode nvarchar(255),
    IGSTTax decimal(18,2),
    InvoiceType int DEFAULT 0,
    ItemCode nvarchar(255),
    Make nvarchar(255),
    ModelNo nvarchar(255),
    OutDoorModel nvarchar(255),
    Qty decimal(18,2),
    Rate decimal(18,2),
    SGSTTax decimal(18,2),
    Star nvarchar(255),
    Tax decimal(18,2),
    Tonne nvarchar(255),
    Type nvarchar(255),
    Unit nvarchar(255)
)
GO
CREATE TABLE InvoicePrintTrack (
    InvoiceId bigint,
    Copies int
)
GO
CREATE TABLE JobAllocation (
    AllocationId bigint,
    JobId bigint,
    AllocatedBy bigint,
    Allocdate datetime,
    Helper1Code bigint,
    Helper2Code bigint,
    Helper3Code bigint,
    Helper4Code bigint,
    JobDetail nvarchar(MAX),
    SManager bit,
    Targetdate datetime,
    TechnicianCode bigint,
    Updated datetime,
    VisitId int
)
GO
CREATE TABLE JobRegister (
    JobId bigint,
    Accessories nvarchar(255),
    CommittedOn datetime,
    Completed datetime,
    CompletedBy bigint,
    ConSchedule nvarchar(255),
    ContractId bigint,
    CustomerId bigint,
    CustomJobId nvarchar(255),
    Desc2 nvarchar(255),
    Detail nvarchar(max),
    Isduplicate bit,
    Jobdate datetime,
    JobLocation nvarchar(255),
    JobStatus int,
    JobType bigint,
    MachineId bigint,
    MainComplaint nvarchar(255),
    Part nvarchar(255),
    Priority int,
    Reason nvarchar(255),
    ServiceCharge decimal(18,2),
    ServiceType nvarchar(255),
    Spareestim decimal(18,2),
    Specialattention bit,
    SubStatus nvarchar(255),
    Unitgiven nvarchar(255),
    Updated datetime,
    UpdatedBy bigint,
    Visited int
)
GO
CREATE TABLE JobServices (
    JobId bigint,
    Amount decimal(18,2),
    Billable bit,
    Qty decimal(18,2),
    Rate decimal(18,2),
    ServiceCode nvarchar(255),
    TechnicianCode bigint,
    Updated datetime
)
GO
CREATE TABLE JobSpares (
    JobId bigint,
    Amount decimal(18,2),
    Billable bit,
    MatCode nvarchar(255),
    Qty decimal(18,2),
    Rate decimal(18,2),
    TechnicianCode bigint,
    Updated datetime
)
GO
CREATE TABLE JobStatus (
    JobStatusID int,
    Description nvarchar(255)
)
GO
CREATE TABLE JobStatusTrack (
    JobId bigint,
    StatusId int,
    Updated datetime DEFAULT (getdate())
)
GO
CREATE TABLE JobType (
    JobTypeId bigint,
    JobType nvarchar(255)
)
GO
CREATE TABLE Logins (
    LoginId bigint,
    BranchID bigint,
    EmpId bigint,
    Pwd nvarchar(255),
    Seclevel int,
    Suspended bit,
    Updated datetime,
    UserId nvarchar(255)
)
GO
CREATE TABLE MachineInDoorModeSerial (
    InDoorModelNo nvarchar(255),
    MacSerialInDoor nvarchar(255),
    TransId bigint
)
GO
CREATE TABLE MachineOutDoorModeSerial (
    MacSerialOutDoor nvarchar(255),
    OutDoorModelNo nvarchar(255),
    TransId bigint
)
GO
CREATE TABLE Machines (
    MachineId bigint,
    AvailableForRent bit,
    BrandName nvarchar(255),
    CompressorNo nvarchar(255),
    CompressorValidity nvarchar(255),
    CustomerId bigint,
    DealerName nvarchar(255),
    Description nvarchar(255),
    Duration int,
    EmailId nvarchar(255),
    IDUModel nvarchar(255),
    Indoorserial nvarchar(255),
    InstallationDate datetime,
    InstReport nvarchar(255),
    Location nvarchar(255),
    MachineCost decimal(18,2),
    MachineType bigint,
    MacLocation nvarchar(255),
    MacNumber nvarchar(255),
    ModelName nvarchar(255),
    ModelNames nvarchar(255),
    ODUModel nvarchar(255),
    Outdoorserial nvarchar(255),
    Phone nvarchar(255),
    Rate nvarchar(255),
    Remarks nvarchar(MAX),
    RentRate decimal(18,2),
    SerialNum nvarchar(255),
    TechnicianName nvarchar(255),
    Tonne nvarchar(255),
    Updated datetime,
    WarrantyEnd datetime,
    WarrantyStart datetime,
    WtyCard nvarchar(255)
)
GO
CREATE TABLE MachineSaleInDoorSerial (
    CustomerId bigint,
    InDoorModelNo nvarchar(255),
    InvoiceId bigint,
    MacInDoorSerial nvarchar(255)
)
GO
CREATE TABLE MachineSaleOutDoorSerial (
    CustomerId bigint,
    InvoiceId bigint,
    MacOutDoorSerial nvarchar(255),
    OutDoorModelNo nvarchar(255)
)
GO
CREATE TABLE MachineSaleSerial (
    InDoorModelNo nvarchar(255),
    InvoiceId bigint,
    MacInDoorSerial nvarchar(255),
    MacOutDoorSerial nvarchar(255),
    MacSerialInDoor nvarchar(255),
    MacSerialOutDoor nvarchar(255),
    ModelNo nvarchar(255),
    OutDoorModelNo nvarchar(255)
)
GO
CREATE TABLE MachineSerial (
    MacSerialInDoor nvarchar(255),
    MacSerialOutDoor nvarchar(255),
    ModelNo nvarchar(255),
    OutDoorModel nvarchar(255),
    TransId bigint
)
GO
CREATE TABLE MachineTrans (
    TranId bigint,
    Ref1 nvarchar(255),
    SupplierId bigint,
    TranDate datetime
)
GO
CREATE TABLE MachineTransDetail (
    TranId bigint,
    ModelNo nvarchar(255),
    Qty decimal(18,2),
    Rate decimal(18,2)
)
GO
CREATE TABLE MacLocations (
    Description nvarchar(255)
)
GO
CREATE TABLE MacType (
    MacTypeId bigint,
    MacDescription nvarchar(255),
    MacType nvarchar(255)
)
GO
CREATE TABLE MasterServices (
    ServiceId bigint,
    Description nvarchar(MAX),
    ServiceCode nvarchar(255),
    ServiceCost decimal(18,2),
    Updated datetime
)
GO
CREATE TABLE MasterTax (
    Rate decimal(18,2),
    TaxCode nvarchar(255)
)
GO
CREATE TABLE Materials (
    MatId bigint,
    Description nvarchar(MAX),
    HasSerial bit,
    HSNCode nvarchar(255),
    IsProduct bit,
    LowStock decimal(18,2),
    MatCode nvarchar(255),
    SaleRate decimal(18,2),
    StockQty decimal(18,2),
    Updated datetime
)
GO
CREATE TABLE MaterialTrack (
    CustomerId bigint,
    InvoiceId bigint,
    Issue bit,
    JobId bigint,
    MatCode nvarchar(255),
    MatSerial nvarchar(255),
    OldSerial nvarchar(255),
    Receipt bit,
    SupplierId bigint,
    TechnicianId bigint,
    TrackType int,
    TransId bigint,
    Updated datetime
)
GO
CREATE TABLE MaterialTrans (
    TranId bigint,
    Amount decimal(18,2),
    BEDAmount decimal(18,2),
    BEDPercent decimal(18,2),
    CustomerId bigint,
    DCNumber nvarchar(255),
    Discount decimal(18,2),
    EduCessAmount decimal(18,2),
    EduCessPercent decimal(18,2),
    NetAmount decimal(18,2),
    Others decimal(18,2),
    PandFAmount decimal(18,2),
    PandFDesc decimal(18,2),
    PandFPercent decimal(18,2),
    Reason nvarchar(255),
    Ref1 nvarchar(255),
    Ref2 nvarchar(255),
    Ref3 nvarchar(255),
    Reference nvarchar(255),
    SEduceAmount decimal(18,2),
    SEduceDesc decimal(18,2),
    SEducePercent decimal(18,2),
    ServiceAmount decimal(18,2),
    ServiceDesc decimal(18,2),
    SupplierId bigint,
    Tax decimal(18,2),
    TechId bigint,
    TranDate datetime,
    TransportAmount decimal(18,2),
    TransportDesc decimal(18,2),
    TranType int,
    Updated datetime,
    UpdatedBy bigint,
    VATAmount decimal(18,2),
    VATDesc decimal(18,2),
    VATPercent decimal(18,2)
)
GO
CREATE TABLE MaterialTransDetail (
    TranId bigint,
    Amount decimal(18,2),
    Discount decimal(18,2),
    MatCode nvarchar(255),
    Qty decimal(18,2),
    QtyIn decimal(18,2),
    QtyOut decimal(18,2),
    Rate decimal(18,2),
    Remarks nvarchar(max),
    Tax decimal(18,2),
    TranType int,
    Unit nvarchar(255)
)
GO
CREATE TABLE neConfig (
    Attribute nvarchar(255),
    AttValue nvarchar(max)
)
GO
CREATE TABLE neEmails (
    EmailId bigint,
    Attempt nvarchar(255),
    Message nvarchar(255),
    Response nvarchar(255),
    Sent nvarchar(255),
    Sentat nvarchar(255),
    Inserted datetime
)
GO
CREATE TABLE neMessages (
    Attempt nvarchar(255),
    Message nvarchar(255),
    MobileNumber nvarchar(255),
    Sent nvarchar(255),
    Sentat nvarchar(255),
    SMSResponse nvarchar(255),
    Inserted datetime
)
GO
CREATE TABLE NumberSettings (
    CurrentNumber bigint,
    Example nvarchar(255),
    Module nvarchar(255),
    Prefill bit,
    Prefix nvarchar(255),
    Startfrom bigint,
    Suffix nvarchar(255)
)
GO
CREATE TABLE NumberSettingsCtwo (
    Cid int,
    CurrentNumber bigint,
    Example nvarchar(255),
    Module nvarchar(255),
    Prefill bit,
    Prefix nvarchar(255),
    Startfrom bigint,
    Suffix nvarchar(255)
)
GO
CREATE TABLE Parts (
    Description nvarchar(255),
    Techpoints float
)
GO
CREATE TABLE PriceList (
    Brand nvarchar(255),
    Material nvarchar(255),
    Model nvarchar(255),
    Rate decimal(18,2),
    Ton nvarchar(255),
    Type nvarchar(255)
)
GO
CREATE TABLE Priority (
    Description nvarchar(255),
    Priority int
)
GO
CREATE TABLE Product_Materials (
    MatCode nvarchar(255),
    ProdCode nvarchar(255),
    Quantity decimal(18,2)
)
GO
CREATE TABLE PurchaseOrder (
    PurchaseOrderId nvarchar(255),
    Amount decimal(18,2),
    CGSTTaxAmount decimal(18,2),
    CompanyId nvarchar(255),
    Delivery nvarchar(255),
    Discount decimal(18,2),
    Freight nvarchar(255),
    IGSTTaxAmount decimal(18,2),
    KindAttn nvarchar(255),
    NetAmount decimal(18,2),
    Note nvarchar(MAX),
    Others decimal(18,2),
    Payment nvarchar(255),
    PurchaseOrderDate datetime,
    QuotationId nvarchar(255),
    Ref1 nvarchar(255),
    Reference nvarchar(255),
    SGSTTaxAmount decimal(18,2),
    ShipAddress nvarchar(MAX),
    SubTotal decimal(18,2),
    SupplierId bigint,
    UpdateBy bigint,
    Updated datetime,
    Warranty nvarchar(255)
)
GO
CREATE TABLE PurchaseOrderdetail (
    PurchaseOrderId nvarchar(255),
    Amount decimal(18,2),
    CGSTTax decimal(18,2),
    Description nvarchar(MAX),
    IGSTTax decimal(18,2),
    MatCode nvarchar(255),
    Qty decimal(18,2),
    Rate decimal(18,2),
    SGSTTax decimal(18,2),
    Tax decimal(18,2),
    Unit nvarchar(255)
)
GO
CREATE TABLE Question (
    Questionid bigint,
    Mandatory bit,
    Ordering int,
    QType int,
    Question nvarchar(255),
    Suffix nvarchar(255),
    Updated datetime,
    ViewOnReport bit
)
GO
CREATE TABLE Question1 (
    Question1Id bigint,
    Ordering int,
    QType int,
    Question1 nvarchar(255),
    Rate decimal(18,2),
    Suffix nvarchar(255),
    ViewOnReport bit
)
GO
CREATE TABLE Question2 (
    Question2Id bigint,
    Ordering int,
    QType int,
    Question2 nvarchar(255),
    Rate decimal(18,2),
    Suffix nvarchar(255),
    ViewOnReport bit
)
GO
CREATE TABLE Quotation (
    QuotationId nvarchar(255),
    Advance decimal(18,2),
    Amount decimal(18,2),
    AppointmentId bigint,
    CGSTTaxAmount decimal(18,2),
    CustomerId bigint,
    Delivery nvarchar(255),
    DeliveryCharge decimal(18,2),
    Discount decimal(18,2),
    EmpContNo nvarchar(255),
    EmpName nvarchar(255),
    FreightCharges decimal(18,2),
    IGSTTaxAmount decimal(18,2),
    Insurance decimal(18,2),
    ModeofDelivery nvarchar(255),
    NetAmount decimal(18,2),
    Opt1 nvarchar(255),
    Opt1Rate decimal(18,2),
    Opt1Value nvarchar(255),
    Opt2 nvarchar(255),
    Opt2Value nvarchar(255),
    Opt3 nvarchar(255),
    Opt3Rate decimal(18,2),
    Opt3Value nvarchar(255),
    Opt4 nvarchar(255),
    Opt4Rate decimal(18,2),
    Opt4Value nvarchar(255),
    OrderDate datetime,
    Others decimal(18,2),
    PackingCharges decimal(18,2),
    Payment nvarchar(255),
    PONumber nvarchar(255),
    Prices nvarchar(255),
    QuotationDate datetime,
    ReamrksNote nvarchar(MAX),
    Ref1 nvarchar(255),
    Service nvarchar(255),
    SGSTTaxAmount decimal(18,2),
    SpecialNote nvarchar(MAX),
    Subjects nvarchar(255),
    Tax decimal(18,2),
    TaxableAmount decimal(18,2),
    Taxes nvarchar(255),
    TechId bigint,
    UpdateBy bigint,
    Updated datetime,
    Valididty nvarchar(255),
    Validity nvarchar(255),
    Warranty nvarchar(255)
)
GO
CREATE TABLE QuotationDetail (
    QuotationId nvarchar(255),
    Amount decimal(18,2),
    BrandName nvarchar(255),
    CGSTTax decimal(18,2),
    Description nvarchar(MAX),
    Discount decimal(18,2),
    HSNCode nvarchar(255),
    IGSTTax decimal(18,2),
    MatCode nvarchar(255),
    Product nvarchar(255),
    Qty decimal(18,2),
    Rate decimal(18,2),
    ServTax decimal(18,2),
    Subdescription nvarchar(MAX),
    Tax decimal(18,2),
    TaxableValue decimal(18,2),
    Unit nvarchar(255)
)
GO
CREATE TABLE QuotationMac (
    QuotationId nvarchar(255),
    Amount decimal(18,2),
    CustomerId bigint,
    Installation nvarchar(255),
    Qty decimal(18,2),
    QuotationDate datetime,
    Rate decimal(18,2),
    UOM nvarchar(255)
)
GO
CREATE TABLE Receiptscustominvoice (
    InvoiceId bigint,
    ReceiptId bigint,
    Amount decimal(18,2),
    Cheque nvarchar(255),
    ChequeDate datetime,
    Description nvarchar(MAX),
    Discount decimal(18,2),
    ReceiptDate datetime,
    ReceiptMode nvarchar(255),
    Updated datetime,
    UpdatedBy bigint
)
GO
CREATE TABLE State (
    StateCode bigint,
    State nvarchar(255),
    BranchId bigint,
    Updated datetime
)
GO

CREATE TABLE SecLevel (
    BranchID bigint,
    Description nvarchar(255),
    Seclevel int,
    UID bigint,
    Updated datetime
)
GO
CREATE TABLE SecLevel_Function (
    Functionid bigint,
    UID bigint,
    BranchID bigint,
    Seclevel int,
    Updated datetime
)
GO
CREATE TABLE Star (
    Star nvarchar(255)
)
GO
CREATE TABLE SupplierPayments (
    PaymentId bigint,
    SupplierId bigint,
    Amount decimal(18,2),
    Cheque nvarchar(255),
    ChequeDate datetime,
    Description nvarchar(MAX),
    Discount decimal(18,2),
    InvoiceId bigint,
    PaymentDate datetime,
    PaymentMode nvarchar(255),
    Updated datetime,
    UpdatedBy bigint
)
GO
CREATE TABLE Suppliers (
    SupplierId bigint,
    SupplierName nvarchar(255)
)
GO
CREATE TABLE SupportedBy (
    Description nvarchar(255)
)
GO
CREATE TABLE TCRReceipts (
    JobId bigint,
    TCRAmount decimal(18,2)
)
GO
CREATE TABLE TechFeedback (
    TechId bigint,
    Feedback nvarchar(MAX),
    JobId bigint,
    ReTechFeedback nvarchar(MAX),
    TechnicianId bigint,
    TechRating decimal(18,2),
    Updated datetime
)
GO
CREATE TABLE Tonne (
    Tonne nvarchar(255)
)
GO
CREATE TABLE Zone (
    Zone nvarchar(255),
    ZoneCode bigint,
    BranchId bigint,
    Updated datetime
)
GO
-- The list of services is read once under the name MasterService (BusinessLayer.SerialTracking.cs); it is the same list.
CREATE VIEW MasterService AS SELECT ServiceCode, Description FROM MasterServices
GO
