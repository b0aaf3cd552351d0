-- 02_procedures.sql: the stored procedures the program calls: the id dispensers (DataLayer.getUniqueID,
-- getJobUniqueID), the stock update of material transactions, the backup call, the advance amount of a
-- technician, and the procedures the printed invoice, quotation, job sheet and material slip are filled from.

-- Next id for a table name: one row per name in id_dispenser, LastId moves on by @Step (1) on every call,
-- so an id is never handed out twice. A name seen for the first time starts at 1.
CREATE PROCEDURE getuniqueid @TableName nvarchar(100), @Step int = 1
AS
BEGIN
    SET NOCOUNT ON
    DECLARE @Id bigint
    IF NOT EXISTS (SELECT 1 FROM id_dispenser WHERE TableName = @TableName)
    BEGIN
        INSERT INTO id_dispenser (TableName, LastId) VALUES (@TableName, 0)
    END
    UPDATE id_dispenser SET LastId = LastId + @Step WHERE TableName = @TableName
    SELECT @Id = LastId FROM id_dispenser WHERE TableName = @TableName
    SELECT @Id AS UniqueId
END
GO

-- Customer ids (DataLayer.getUniqueID("Customer")): their own row 'Customer' in id_dispenser.
CREATE PROCEDURE getuniqueCustomerid
AS
BEGIN
    SET NOCOUNT ON
    DECLARE @Id bigint
    IF NOT EXISTS (SELECT 1 FROM id_dispenser WHERE TableName = 'Customer')
    BEGIN
        INSERT INTO id_dispenser (TableName, LastId) VALUES ('Customer', 0)
    END
    UPDATE id_dispenser SET LastId = LastId + 1 WHERE TableName = 'Customer'
    SELECT @Id = LastId FROM id_dispenser WHERE TableName = 'Customer'
    SELECT @Id AS CustomerId
END
GO

-- Job ids (getUniqueID("Job") and getJobUniqueID(date)): row 'Job' in id_dispenser. The job date is
-- taken as the callers send it; ids run on in one sequence whatever the date, so they never repeat.
CREATE PROCEDURE getuniqueJobid @JobDate datetime = NULL
AS
BEGIN
    SET NOCOUNT ON
    DECLARE @Id bigint
    IF NOT EXISTS (SELECT 1 FROM id_dispenser WHERE TableName = 'Job')
    BEGIN
        INSERT INTO id_dispenser (TableName, LastId) VALUES ('Job', 0)
    END
    UPDATE id_dispenser SET LastId = LastId + 1 WHERE TableName = 'Job'
    SELECT @Id = LastId FROM id_dispenser WHERE TableName = 'Job'
    SELECT @Id AS JobId
END
GO

-- Invoice ids (getUniqueID("Invoice")): row 'Invoice' in id_dispenser.
CREATE PROCEDURE getuniqueInvoiceid
AS
BEGIN
    SET NOCOUNT ON
    DECLARE @Id bigint
    IF NOT EXISTS (SELECT 1 FROM id_dispenser WHERE TableName = 'Invoice')
    BEGIN
        INSERT INTO id_dispenser (TableName, LastId) VALUES ('Invoice', 0)
    END
    UPDATE id_dispenser SET LastId = LastId + 1 WHERE TableName = 'Invoice'
    SELECT @Id = LastId FROM id_dispenser WHERE TableName = 'Invoice'
    SELECT @Id AS InvoiceId
END
GO

-- Called after each detail line of a material transaction is written (purchase, issue, receipt,
-- production). The direction comes from that line: QtyIN adds @Qty to the material's StockQty, QtyOUT
-- takes it off. A production line (TranType 3) also uses up the product's materials
-- (Product_Materials.Quantity for one piece, times @Qty).
CREATE PROCEDURE pUpdateMaterialStockOfProduction @TranId bigint, @MatCode nvarchar(255), @Qty decimal(18,2)
AS
BEGIN
    SET NOCOUNT ON
    DECLARE @QtyIn decimal(18,2) = 0
    DECLARE @QtyOut decimal(18,2) = 0
    DECLARE @TranType int = 0
    SELECT @QtyIn = isnull(QtyIN, 0) FROM MaterialTransDetail WHERE TranId = @TranId AND MatCode = @MatCode
    SELECT @QtyOut = isnull(QtyOUT, 0) FROM MaterialTransDetail WHERE TranId = @TranId AND MatCode = @MatCode
    SELECT @TranType = isnull(TranType, 0) FROM MaterialTransDetail WHERE TranId = @TranId AND MatCode = @MatCode
    IF @QtyIn > 0
    BEGIN
        UPDATE Materials SET StockQty = isnull(StockQty, 0) + @Qty WHERE MatCode = @MatCode
    END
    IF @QtyOut > 0
    BEGIN
        UPDATE Materials SET StockQty = isnull(StockQty, 0) - @Qty WHERE MatCode = @MatCode
    END
    IF @TranType = 3
    BEGIN
        UPDATE Materials SET StockQty = isnull(StockQty, 0) - @Qty * (SELECT isnull(SUM(pm.Quantity), 0)
            FROM Product_Materials pm WHERE pm.ProdCode = @MatCode AND pm.MatCode = Materials.MatCode)
            WHERE MatCode IN (SELECT MatCode FROM Product_Materials WHERE ProdCode = @MatCode)
    END
END
GO

-- BusinessLayer.DBBackup. BACKUP DATABASE lies outside the statements the SQL Server stand-in runs, so
-- this procedure takes no backup and returns at once; on SQL Server take backups with its own tools.
CREATE PROCEDURE NEWBACKUP
AS
BEGIN
    SET NOCOUNT ON
    RETURN
END
GO

-- The advance a technician still holds: what was given (AdvDebitor) less what was settled (AdvCreditor)
-- in the advance transactions. One row, one column; 0 when there are none.
CREATE PROCEDURE sp_get_tech_advance_amount @TechId bigint
AS
BEGIN
    SET NOCOUNT ON
    SELECT isnull(SUM(isnull(AdvDebitor, 0) - isnull(AdvCreditor, 0)), 0) AS AdvanceAmount
        FROM AccEmpExpTransactions WHERE TechId = @TechId
END
GO

-- Printed invoice, header (AccDataSet.P_Invoices_Header): the invoice, its customer and the company
-- that issues it (company 1 when the invoice names none).
CREATE PROCEDURE P_Invoices_Header @InvoiceId bigint
AS
BEGIN
    SET NOCOUNT ON
    SELECT i.InvoiceId, i.DCNumber, i.DeliveryAddress, i.ServicesInvoiceId AS Servicesinvoiceid,
        i.SpareInvoiceId AS Spareinvoiceid, c.CustomerName, c.Address, a.Area, c.City, c.Mobile1, c.Phone1,
        c.email, i.Discount, i.Others, i.Amount AS SubTotal, i.NetAmount, i.ServiceAmount, i.SGSTTaxAmount,
        i.CGSTTaxAmount, i.IGSTTaxAmount, i.TaxableAmount, i.InvoiceNumber, i.DespDetail AS despdetail,
        co.Company AS CompanyName, co.Id AS CompanyId, co.Address AS CompanyAddress, co.City AS CompanyCity,
        co.Phones AS CompanyPhone, co.email AS CompanyEmail, co.TaxInfo1, co.TaxInfo2, co.TaxInfo3, co.GSTINNo
    FROM Invoice i
        LEFT JOIN Customer c ON c.CustCode = i.CustomerId
        LEFT JOIN Area a ON a.AreaCode = c.AreaCode
        LEFT JOIN Company co ON co.Id = isnull(i.CompanyId, 1)
    WHERE i.InvoiceId = @InvoiceId
END
GO

-- Printed invoice, lines (AccDataSet.P_InvoicesDetail).
CREATE PROCEDURE P_InvoicesDetail @InvoiceId bigint
AS
BEGIN
    SET NOCOUNT ON
    SELECT d.ItemCode, d.Description, d.HSNCode, d.Qty, d.Rate, d.SGSTTax, d.CGSTTax, d.IGSTTax, d.Tax,
        d.Unit AS unit, d.Amount
    FROM InvoiceDetail d
    WHERE d.InvoiceId = @InvoiceId
END
GO

-- Printed quotation, header (AccDataSet.P_Report_Quotation_Header).
CREATE PROCEDURE P_Report_Quotation_Header @QuotationId nvarchar(255)
AS
BEGIN
    SET NOCOUNT ON
    SELECT q.QuotationId, c.CustomerName, c.Address, a.Area, c.City, q.Ref1, q.PONumber, q.Taxes, q.Payment,
        q.Validity, q.Valididty, q.Warranty, q.Subjects, q.Delivery, q.Service, q.Prices AS Price,
        q.FreightCharges, q.PackingCharges, q.Insurance, q.EmpName, q.Discount, q.SGSTTaxAmount,
        q.CGSTTaxAmount, q.IGSTTaxAmount, q.TaxableAmount, q.NetAmount, q.Amount AS SubTotal,
        co.Company AS CompanyName, co.Address AS CompanyAddress, co.City AS CompanyCity,
        co.Phones AS CompanyPhone, co.email AS CompanyEmail, co.web AS CompanyWeb, co.TaxInfo1, co.TaxInfo2,
        co.TaxInfo3, co.GSTINNo
    FROM Quotation q
        LEFT JOIN Customer c ON c.CustCode = q.CustomerId
        LEFT JOIN Area a ON a.AreaCode = c.AreaCode
        LEFT JOIN Company co ON co.Id = 1
    WHERE q.QuotationId = @QuotationId
END
GO

-- Printed quotation, lines (AccDataSet.P_Report_Quotation_Details).
CREATE PROCEDURE P_Report_Quotation_Details @QuotationId nvarchar(255)
AS
BEGIN
    SET NOCOUNT ON
    SELECT d.QuotationId, d.Product, d.Description, d.Qty, d.Rate, d.Amount AS ProAmount, d.Tax, d.ServTax,
        d.Unit AS unit, d.HSNCode, d.CGSTTax, d.IGSTTax
    FROM QuotationDetail d
    WHERE d.QuotationId = @QuotationId
END
GO

-- Outdoor job sheet (AccDataSet.SPforOutDoorJobSheet): the job with its customer, machine and company.
CREATE PROCEDURE SPforOutDoorJobSheet @JobId bigint
AS
BEGIN
    SET NOCOUNT ON
    SELECT c.CustCode, c.CustomerName, c.Address, c.ContactPerson, c.Phone1, c.Mobile1, c.City, c.PinNo AS pinno,
        c.email, c.Landmark, z.Zone, a.Area, mt.MacDescription, m.Outdoorserial, m.Indoorserial, m.CompressorNo,
        m.ModelName, m.BrandName, m.SerialNum, m.MacLocation, jr.JobId, jr.Accessories, jr.ServiceCharge,
        jr.SpareEstim, jr.CompletedBy, jr.Detail, jr.MainComplaint, jr.Part, jr.JobLocation, jr.CustomJobId AS customjobid,
        jt.JobType, co.Company AS CompanyName, co.Address AS ComAddress, co.City AS ComCity, co.Phones AS ComPhone,
        co.email AS ComEmail, co.web AS ComWeb
    FROM JobRegister jr
        LEFT JOIN Customer c ON c.CustCode = jr.CustomerId
        LEFT JOIN Zone z ON z.ZoneCode = c.ZoneCode
        LEFT JOIN Area a ON a.AreaCode = c.AreaCode
        LEFT JOIN Machines m ON m.MachineId = jr.MachineId
        LEFT JOIN MacType mt ON mt.MacTypeId = m.MachineType
        LEFT JOIN JobType jt ON jt.JobTypeId = jr.JobType
        LEFT JOIN Company co ON co.Id = 1
    WHERE jr.JobId = @JobId
END
GO

-- Material issue slip, header (frmMaterialIssue, data set P_Materials_Header).
CREATE PROCEDURE P_Materials_Header @TranId bigint
AS
BEGIN
    SET NOCOUNT ON
    SELECT mt.TranId, mt.TranDate, mt.TranType, mt.Ref1, e.EmpName, s.SupplierName, mt.Amount, mt.Tax,
        mt.Discount, mt.Others, mt.NetAmount, co.Company AS CompanyName, co.Address AS CompanyAddress,
        co.City AS CompanyCity, co.Phones AS CompanyPhone, co.email AS CompanyEmail
    FROM MaterialTrans mt
        LEFT JOIN Employee e ON e.EmpId = mt.TechId
        LEFT JOIN Suppliers s ON s.SupplierId = mt.SupplierId
        LEFT JOIN Company co ON co.Id = 1
    WHERE mt.TranId = @TranId
END
GO

-- Material issue slip, lines (data set P_Materials_Detail).
CREATE PROCEDURE P_Materials_Detail @TranId bigint
AS
BEGIN
    SET NOCOUNT ON
    SELECT d.MatCode, m.Description, d.QtyIN, d.QtyOUT, d.Rate, d.Tax, d.Amount, d.Unit AS unit
    FROM MaterialTransDetail d
        LEFT JOIN Materials m ON m.MatCode = d.MatCode
    WHERE d.TranId = @TranId
END
GO
