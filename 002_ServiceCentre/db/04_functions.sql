-- 04_functions.sql: the scalar functions (dbo.fn...) that the program's queries call: branch of a record,
-- technicians of an allocation, material and machine quantities for the stock reports, the last service
-- date and call count of a customer, and the answers to the machine and job questions.
-- Each returns one scalar SELECT. Tables inside a body carry aliases starting with f_, so that an
-- argument the caller writes with its own alias (ja.AllocationId, c.CustCode) keeps its meaning.

-- Ids carry no branch part (one id_dispenser sequence per table), and one database serves one branch:
-- the branch of any record is the branch of the company row 1 (1 when it names none).
CREATE FUNCTION dbo.fnGetBranchFromId (@Id bigint)
RETURNS int
AS
BEGIN
    RETURN (SELECT isnull(MAX(f_co.BranchId), 1) FROM Company f_co WHERE f_co.Id = 1)
END
GO

-- 1 when the record of that id belongs to this database's branch, else 0 (WHERE dbo.fnOfThisBranch(id)=1).
CREATE FUNCTION dbo.fnOfThisBranch (@Id bigint)
RETURNS int
AS
BEGIN
    RETURN (CASE WHEN dbo.fnGetBranchFromId(@Id) = (SELECT isnull(MAX(f_co.BranchId), 1) FROM Company f_co WHERE f_co.Id = 1)
        THEN 1 ELSE 0 END)
END
GO

-- The technician and the helpers of one allocation, by name, joined with ', '.
CREATE FUNCTION dbo.fnGetTechnicians (@AllocationId bigint)
RETURNS nvarchar(1000)
AS
BEGIN
    RETURN (SELECT substring(isnull(', ' + f_t.EmpName, '') + isnull(', ' + f_h1.EmpName, '')
            + isnull(', ' + f_h2.EmpName, '') + isnull(', ' + f_h3.EmpName, '') + isnull(', ' + f_h4.EmpName, ''), 3, 1000)
        FROM JobAllocation f_ja
            LEFT JOIN Employee f_t ON f_t.EmpId = f_ja.TechnicianCode
            LEFT JOIN Employee f_h1 ON f_h1.EmpId = f_ja.Helper1Code
            LEFT JOIN Employee f_h2 ON f_h2.EmpId = f_ja.Helper2Code
            LEFT JOIN Employee f_h3 ON f_h3.EmpId = f_ja.Helper3Code
            LEFT JOIN Employee f_h4 ON f_h4.EmpId = f_ja.Helper4Code
        WHERE f_ja.AllocationId = @AllocationId)
END
GO

-- Material transactions (MaterialTransDetail.TranType): 0 purchase (QtyIN), 1 issue to a technician
-- (QtyOUT), 2 receipt back from a technician (QtyIN), 3 production of a product (QtyIN of the product).
-- Brought into the store: purchased and produced (the materials production uses up are counted by
-- fnMaterialUsedForProductionQty).
CREATE FUNCTION dbo.fnPurchasedqty (@MatCode nvarchar(255))
RETURNS decimal(18,2)
AS
BEGIN
    RETURN (SELECT isnull(SUM(f_d.QtyIn), 0) FROM MaterialTransDetail f_d WHERE f_d.MatCode = @MatCode AND f_d.TranType IN (0, 3))
END
GO

CREATE FUNCTION dbo.fnIssuedQty (@MatCode nvarchar(255))
RETURNS decimal(18,2)
AS
BEGIN
    RETURN (SELECT isnull(SUM(f_d.QtyOut), 0) FROM MaterialTransDetail f_d WHERE f_d.MatCode = @MatCode AND f_d.TranType = 1)
END
GO

CREATE FUNCTION dbo.fnReceivedQty (@MatCode nvarchar(255))
RETURNS decimal(18,2)
AS
BEGIN
    RETURN (SELECT isnull(SUM(f_d.QtyIn), 0) FROM MaterialTransDetail f_d WHERE f_d.MatCode = @MatCode AND f_d.TranType = 2)
END
GO

-- The material used up by production: for each production line, pieces made times the material's
-- quantity per piece in Product_Materials.
CREATE FUNCTION dbo.fnMaterialUsedForProductionQty (@MatCode nvarchar(255))
RETURNS decimal(18,2)
AS
BEGIN
    RETURN (SELECT isnull(SUM(f_d.QtyIn * f_pm.Quantity), 0)
        FROM MaterialTransDetail f_d INNER JOIN Product_Materials f_pm ON f_pm.ProdCode = f_d.MatCode
        WHERE f_d.TranType = 3 AND f_pm.MatCode = @MatCode)
END
GO

-- Sold over the counter: lines of invoices raised for no job and no contract.
CREATE FUNCTION dbo.fnsoldqty (@MatCode nvarchar(255))
RETURNS decimal(18,2)
AS
BEGIN
    RETURN (SELECT isnull(SUM(f_id.Qty), 0)
        FROM InvoiceDetail f_id INNER JOIN Invoice f_i ON f_i.InvoiceId = f_id.InvoiceId
        WHERE f_id.ItemCode = @MatCode AND isnull(f_i.JobId, 0) <= 0 AND isnull(f_i.ContractId, 0) <= 0)
END
GO

-- Billed on a job's or a contract's invoice.
CREATE FUNCTION dbo.fninvoicedqty (@MatCode nvarchar(255))
RETURNS decimal(18,2)
AS
BEGIN
    RETURN (SELECT isnull(SUM(f_id.Qty), 0)
        FROM InvoiceDetail f_id INNER JOIN Invoice f_i ON f_i.InvoiceId = f_id.InvoiceId
        WHERE f_id.ItemCode = @MatCode AND (isnull(f_i.JobId, 0) > 0 OR isnull(f_i.ContractId, 0) > 0))
END
GO

-- Spares replaced in jobs and not billed (the billable ones go on the job's invoice: fninvoicedqty).
CREATE FUNCTION dbo.fnusedqty (@MatCode nvarchar(255))
RETURNS decimal(18,2)
AS
BEGIN
    RETURN (SELECT isnull(SUM(f_js.Qty), 0) FROM JobSpares f_js WHERE f_js.MatCode = @MatCode AND isnull(f_js.Billable, 0) = 0)
END
GO

-- Machines bought (MachineTransDetail) and sold (InvoiceDetail lines of machine sales), by indoor model,
-- and by outdoor model (GroupingMachines gives the outdoor model of each model bought).
CREATE FUNCTION dbo.fnPurchasedQty_ForMachines (@Model nvarchar(255))
RETURNS decimal(18,2)
AS
BEGIN
    RETURN (SELECT isnull(SUM(f_d.Qty), 0) FROM MachineTransDetail f_d WHERE f_d.ModelNo = @Model)
END
GO

CREATE FUNCTION dbo.fnMacSalesQty (@Model nvarchar(255))
RETURNS decimal(18,2)
AS
BEGIN
    RETURN (SELECT isnull(SUM(f_id.Qty), 0) FROM InvoiceDetail f_id WHERE f_id.ModelNo = @Model)
END
GO

CREATE FUNCTION dbo.fnMacPurchaseODModelQty (@OutDoorModel nvarchar(255))
RETURNS decimal(18,2)
AS
BEGIN
    RETURN (SELECT isnull(SUM(f_d.Qty), 0) FROM MachineTransDetail f_d
        WHERE f_d.ModelNo IN (SELECT f_g.Model FROM GroupingMachines f_g WHERE f_g.OutDoorModel = @OutDoorModel))
END
GO

CREATE FUNCTION dbo.fnMacSalesODModelQty (@OutDoorModel nvarchar(255))
RETURNS decimal(18,2)
AS
BEGIN
    RETURN (SELECT isnull(SUM(f_id.Qty), 0) FROM InvoiceDetail f_id WHERE f_id.OutDoorModel = @OutDoorModel)
END
GO

-- Customers: the date of the last completed job, and the number of calls (jobs) registered.
CREATE FUNCTION dbo.fn_Get_MaxCompletedDate_byCustName (@CustomerId bigint)
RETURNS datetime
AS
BEGIN
    RETURN (SELECT MAX(f_jr.Completed) FROM JobRegister f_jr WHERE f_jr.CustomerId = @CustomerId)
END
GO

CREATE FUNCTION dbo.fnGetTotalJobs (@CustCode bigint)
RETURNS int
AS
BEGIN
    RETURN (SELECT COUNT(*) FROM JobRegister f_jr WHERE f_jr.CustomerId = @CustCode)
END
GO

-- Answers to the questions (Answer/Answer1/Answer2; MappingType 1 a machine, 2 a job): of a machine
-- (Question), of a job (Question), of a job's solar water heater sheet (Question1) and of a job's
-- air conditioner sheet (Question2).
CREATE FUNCTION dbo.fngetanswerbymac (@QuestionId bigint, @MachineId bigint)
RETURNS nvarchar(max)
AS
BEGIN
    RETURN (SELECT TOP 1 f_a.Answer FROM Answer f_a
        WHERE f_a.MappingType = 1 AND f_a.MappingId = @MachineId AND f_a.Questionid = @QuestionId)
END
GO

CREATE FUNCTION dbo.fnGetAnswerByJobId (@QuestionId bigint, @JobId bigint)
RETURNS nvarchar(max)
AS
BEGIN
    RETURN (SELECT TOP 1 f_a.Answer FROM Answer f_a
        WHERE f_a.MappingType = 2 AND f_a.MappingId = @JobId AND f_a.Questionid = @QuestionId)
END
GO

CREATE FUNCTION dbo.fnGetSWHAnswerByJobId (@Question1Id bigint, @JobId bigint)
RETURNS nvarchar(max)
AS
BEGIN
    RETURN (SELECT TOP 1 f_a.Answer1 FROM Answer1 f_a
        WHERE f_a.MappingType1 = 2 AND f_a.MappingId1 = @JobId AND f_a.Question1Id = @Question1Id)
END
GO

CREATE FUNCTION dbo.fnGetAirConditioner_AnswerByJobId (@Question2Id bigint, @JobId bigint)
RETURNS nvarchar(max)
AS
BEGIN
    RETURN (SELECT TOP 1 f_a.Answer2 FROM Answer2 f_a
        WHERE f_a.MappingType2 = 2 AND f_a.MappingId2 = @JobId AND f_a.Question2Id = @Question2Id)
END
GO

-- The state of a contract, as BusinessLayer.getContractStatus gives it: 'Inactive', 'Expired' (past its end
-- date) or 'Active'.
CREATE FUNCTION dbo.getContractStatus (@ContractId bigint)
RETURNS nvarchar(20)
AS
BEGIN
    RETURN (SELECT CASE WHEN isnull(f_c.Active, 0) <> 1 THEN 'Inactive'
            WHEN f_c.ContEndDate < CONVERT(date, getdate()) THEN 'Expired' ELSE 'Active' END
        FROM Contracts f_c WHERE f_c.ContractId = @ContractId)
END
GO
