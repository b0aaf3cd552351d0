-- 02_procedures.sql: the stored procedures the program calls: the id dispensers (DataLayer.getUniqueID,
-- getJobUniqueID), the stock update of material transactions, the backup call, the advance amount of a
-- technician, and the procedures the printed invoice, quotation, job sheet and delivery challan are filled from.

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

-- Printed invoice and its delivery challan, header (AccDataSet.P_Invoices_Header; frmInvoiceSparesNew,
-- frmInvoiceSparesBeforeTax, frmInvoiceRental): the invoice, its customer (the second address of the
-- customer is the consignee's) and the company it is billed from: CompanyId, else the company chosen on
-- the screen (Ref2), else company 1. A machine sale (InvoiceType 5) keeps the challan number and date the
-- user gives in Ref1 and ChallanDate (its own DC number stays hidden), the order number and date in Ref3 and
-- OrderDate; the spares invoices keep the DC number in DCNumber (date in DCDate) and the PO number in Ref1
-- (date in Podate). No screen writes a consignee name, GSTIN, GST state code or PAN: they come back NULL.
CREATE PROCEDURE P_Invoices_Header @InvoiceId bigint
AS
BEGIN
    SET NOCOUNT ON
    SELECT i.InvoiceId,
        CASE WHEN i.InvoiceType = 5 AND isnull(i.Ref1, '') <> '' THEN i.Ref1 ELSE i.DCNumber END AS DCNumber,
        CASE WHEN i.InvoiceType = 5 THEN i.ChallanDate ELSE i.DCDate END AS DCDate,
        i.DeliveryAddress,
        CASE WHEN i.InvoiceType = 5 THEN i.Ref3 ELSE i.Ref1 END AS ponumber,
        CASE WHEN i.InvoiceType = 5 THEN i.OrderDate ELSE i.Podate END AS podate,
        i.ServicesInvoiceId AS Servicesinvoiceid, i.SpareInvoiceId AS Spareinvoiceid,
        c.CustomerName, NULL AS ConsigneeName, c.Address, c.Address1, a.Area, a1.Area AS Area1, c.City, c.City1,
        c.Mobile1, c.Phone1, c.email AS email, NULL AS GSTIN, NULL AS GSTStateCode, s.State AS state, s1.State AS state1,
        NULL AS PAN, c.VAT, c.ServiceTax,
        i.Discount, i.Others, i.Amount AS SubTotal, i.NetAmount, i.ServiceAmount, i.SGSTTaxAmount,
        i.CGSTTaxAmount, i.IGSTTaxAmount, i.TaxableAmount, i.InvoiceDate, i.InvoiceNumber, i.DespDetail AS despdetail,
        co.Company AS CompanyName, co.Id AS CompanyId, co.Address AS CompanyAddress, co.City AS CompanyCity,
        co.Phones AS CompanyPhone, co.email AS CompanyEmail, co.TaxInfo1, co.TaxInfo2, co.TaxInfo3, co.GSTINNo
    FROM Invoice i
        LEFT JOIN Customer c ON c.CustCode = i.CustomerId
        LEFT JOIN Area a ON a.AreaCode = c.AreaCode
        LEFT JOIN Area a1 ON a1.AreaCode = c.AreaCode1
        LEFT JOIN State s ON s.StateCode = c.Statecode
        LEFT JOIN State s1 ON s1.StateCode = c.StateCode1
        LEFT JOIN Company co ON co.Id = isnull(i.CompanyId, isnull(nullif(i.Ref2, '0'), 1))
    WHERE i.InvoiceId = @InvoiceId
END
GO

-- Printed invoice and its delivery challan, lines (AccDataSet.P_InvoicesDetail). Tax is the line's tax
-- rate, which is its GST rate. A machine sale's line (frmInvoiceRental) has no item code or description
-- of its own: its indoor model stands as the item, and the description names the make, type, star and
-- tonne, the indoor and outdoor models and the serials sold of each on this invoice. No screen groups
-- lines: GroupId is NULL.
CREATE PROCEDURE P_InvoicesDetail @InvoiceId bigint
AS
BEGIN
    SET NOCOUNT ON
    SELECT isnull(nullif(d.ItemCode, ''), d.ModelNo) AS ItemCode,
        CASE WHEN isnull(d.ModelNo, '') = '' THEN d.Description
            ELSE isnull(d.Make, '') + ' ' + isnull(d.Type, '') + ', Star ' + isnull(d.Star, '')
                + ', Tonne ' + isnull(d.Tonne, '') + ', Indoor ' + d.ModelNo + ' ('
                + isnull(substring((SELECT ',' + s.MacInDoorSerial AS [text()] FROM MachineSaleInDoorSerial s
                    WHERE s.InvoiceId = d.InvoiceId AND s.InDoorModelNo = d.ModelNo
                    ORDER BY s.MacInDoorSerial FOR XML PATH('')), 2, 1000), '') + ')'
                + CASE WHEN isnull(d.OutDoorModel, '') = '' THEN ''
                    ELSE ', Outdoor ' + d.OutDoorModel + ' ('
                        + isnull(substring((SELECT ',' + o.MacOutDoorSerial AS [text()] FROM MachineSaleOutDoorSerial o
                            WHERE o.InvoiceId = d.InvoiceId AND o.OutDoorModelNo = d.OutDoorModel
                            ORDER BY o.MacOutDoorSerial FOR XML PATH('')), 2, 1000), '') + ')' END
        END AS Description,
        d.HSNCode, d.Qty, d.Rate, d.SGSTTax, d.CGSTTax, d.IGSTTax, d.Tax, d.Tax AS GST_Rate, d.Unit AS unit,
        d.Amount, NULL AS GroupId
    FROM InvoiceDetail d
    WHERE d.InvoiceId = @InvoiceId
END
GO

-- Printed quotation, header (AccDataSet.P_Report_Quotation_Header; frmQuotationNew, frmQuotationService):
-- the quotation, its customer and company 1. VatTaxAmount and ServiceTaxAmount add up the lines' tax and
-- service tax as P_Report_Quotation_Details gives them; RoundingOff is the round-off (Others). No screen
-- writes the orders, freight, P&F, work completion, exclusion and terms texts, a GST state code, the
-- customer's GSTIN or PAN: they come back NULL.
CREATE PROCEDURE P_Report_Quotation_Header @QuotationId nvarchar(255)
AS
BEGIN
    SET NOCOUNT ON
    SELECT q.QuotationId, q.QuotationDate, q.OrderDate, c.CustomerName, c.Address, a.Area, c.City, s.State AS state,
        q.Ref1, q.PONumber, q.Taxes, q.Payment, q.Validity, q.Valididty, q.Warranty, NULL AS Orders, q.Subjects,
        q.Delivery, q.Service, q.Prices AS Price, NULL AS Freight, q.FreightCharges, q.PackingCharges, q.Insurance,
        NULL AS PandF, q.Others AS RoundingOff, q.EmpName, q.Discount, q.SGSTTaxAmount, q.CGSTTaxAmount,
        q.IGSTTaxAmount, q.TaxableAmount,
        (SELECT SUM(round(d.Qty * d.Rate * (100 - isnull(d.Discount, 0)) * isnull(d.ServTax, 0) / 10000.0, 2))
            FROM QuotationDetail d WHERE d.QuotationId = q.QuotationId) AS ServiceTaxAmount,
        (SELECT SUM(round(d.Qty * d.Rate * (100 - isnull(d.Discount, 0)) * isnull(d.Tax, 0) / 10000.0, 2))
            FROM QuotationDetail d WHERE d.QuotationId = q.QuotationId) AS VatTaxAmount,
        q.NetAmount, q.Amount AS SubTotal, NULL AS WorkComplete, NULL AS Exclusion, NULL AS TermsConditions,
        co.Company AS CompanyName, co.Address AS CompanyAddress, co.City AS CompanyCity,
        co.Phones AS CompanyPhone, co.email AS CompanyEmail, co.web AS CompanyWeb, co.TaxInfo1, co.TaxInfo2,
        co.TaxInfo3, co.GSTINNo, NULL AS GSTStateCode, NULL AS CustGSTINNo, c.VAT, NULL AS PAN, c.ServiceTax
    FROM Quotation q
        LEFT JOIN Customer c ON c.CustCode = q.CustomerId
        LEFT JOIN Area a ON a.AreaCode = c.AreaCode
        LEFT JOIN State s ON s.StateCode = c.Statecode
        LEFT JOIN Company co ON co.Id = 1
    WHERE q.QuotationId = @QuotationId
END
GO

-- Printed quotation, lines (AccDataSet.P_Report_Quotation_Details). ProAmount is quantity times rate less
-- the line's discount percent (frmQuotationService; frmQuotationNew gives none); TaxAmount and ServAmount
-- are ProAmount at the line's Tax and ServTax rates, and NetAmount is the three together (the Amount that
-- frmQuotationNew saves, and the service quotation's Amount with its tax). No screen writes a line's model,
-- TR, star rating, SGST rate or group: they come back NULL.
CREATE PROCEDURE P_Report_Quotation_Details @QuotationId nvarchar(255)
AS
BEGIN
    SET NOCOUNT ON
    SELECT l.QuotationId, l.Product, l.Description, l.Qty, l.Rate, l.ProAmount, l.Tax, l.TaxAmount, l.ServTax,
        l.ServAmount, l.ProAmount + l.TaxAmount + l.ServAmount AS NetAmount, NULL AS GroupId, l.Unit AS unit,
        NULL AS ModelNo, NULL AS TR, NULL AS StarRating, NULL AS SGSTTax, l.CGSTTax, l.IGSTTax, l.HSNCode
    FROM (SELECT d.QuotationId, d.Product, d.Description, d.Qty, d.Rate, d.Tax, d.ServTax, d.Unit, d.CGSTTax,
            d.IGSTTax, d.HSNCode,
            round(d.Qty * d.Rate * (100 - isnull(d.Discount, 0)) / 100.0, 2) AS ProAmount,
            round(d.Qty * d.Rate * (100 - isnull(d.Discount, 0)) * isnull(d.Tax, 0) / 10000.0, 2) AS TaxAmount,
            round(d.Qty * d.Rate * (100 - isnull(d.Discount, 0)) * isnull(d.ServTax, 0) / 10000.0, 2) AS ServAmount
        FROM QuotationDetail d
        WHERE d.QuotationId = @QuotationId) l
END
GO

-- Outdoor job sheet (AccDataSet.SPforOutDoorJobSheet; frmJobRegister2's Print Job Slip, report
-- Cont_Argeement): the job with its customer, machine (its installation date is the purchase date the job
-- screen shows), contract, latest allocation (date and technician), the user who registered it, the
-- customer's latest feedback and company 1. Total is the service charge and the spares estimate together;
-- Unit_Status whether a stand-by unit was given. No screen writes a battery or adapter serial, labour
-- charges, a visit date, a reason (the job screens save it empty), machine details, an amount status or a
-- job description: they come back NULL.
CREATE PROCEDURE SPforOutDoorJobSheet @JobId bigint
AS
BEGIN
    SET NOCOUNT ON
    SELECT c.CustCode, c.CustomerName, c.Address, c.ContactPerson, c.Phone1, c.Mobile1, c.City, c.PinNo AS pinno,
        c.email AS email, c.Landmark, z.Zone, a.Area, mt.MacDescription, m.Outdoorserial, m.Indoorserial, m.CompressorNo,
        m.ModelName, m.BrandName, m.SerialNum, NULL AS BattrySerialNo, NULL AS adapiterSerialsNo,
        m.InstallationDate AS PurchaDate, m.MacLocation, jr.JobId, jr.Jobdate AS JobDate, jr.Accessories,
        NULL AS LabourCharges, jr.ServiceCharge, jr.SpareEstim AS SpareEstim,
        isnull(jr.ServiceCharge, 0) + isnull(jr.SpareEstim, 0) AS Total, jr.Updated, jr.Completed, jr.CompletedBy,
        NULL AS Visited, jr.Detail, jr.MainComplaint, jr.Part, NULL AS Reason, jr.JobLocation,
        jr.CustomJobId AS customjobid, NULL AS Description, ja.Allocdate AS AllocDate, ct.ContStartDate,
        ct.ContEndDate, jt.JobType, jr.CommittedOn, e.EmpName, gct.ConType, NULL AS MacDetails1,
        jr.Unitgiven AS Unit_Status, NULL AS Amount_Status, NULL AS MacDetails2, NULL AS MacDetails3,
        co.Company AS CompanyName, co.Address AS ComAddress, co.City AS ComCity, co.Phones AS ComPhone,
        co.email AS ComEmail, co.web AS ComWeb, lg.UserId AS JobReceivedBy,
        (SELECT TOP 1 f.Feedback FROM CustomerFeedback f WHERE f.JobId = jr.JobId ORDER BY f.Updated DESC) AS Feedback
    FROM JobRegister jr
        LEFT JOIN Customer c ON c.CustCode = jr.CustomerId
        LEFT JOIN Zone z ON z.ZoneCode = c.ZoneCode
        LEFT JOIN Area a ON a.AreaCode = c.AreaCode
        LEFT JOIN Machines m ON m.MachineId = jr.MachineId
        LEFT JOIN MacType mt ON mt.MacTypeId = m.MachineType
        LEFT JOIN JobType jt ON jt.JobTypeId = jr.JobType
        LEFT JOIN Contracts ct ON ct.ContractId = jr.ContractId
        LEFT JOIN G_ContractType gct ON gct.ConTypeId = ct.ContractTypeId
        LEFT JOIN JobAllocation ja ON ja.JobId = jr.JobId
            AND ja.VisitId = (SELECT MAX(v.VisitId) FROM JobAllocation v WHERE v.JobId = jr.JobId)
        LEFT JOIN Employee e ON e.EmpId = ja.TechnicianCode
        LEFT JOIN Logins lg ON lg.LoginId = jr.UpdatedBy
        LEFT JOIN Company co ON co.Id = 1
    WHERE jr.JobId = @JobId
END
GO

-- Delivery challan of a material issue (frmMaterialIssue's Print DC, report rptDC, rptDataSet table
-- P_Materials_Header, which takes the columns given here): the issue with its DC number, reference and
-- reason, the customer it goes to, the technician who takes it and company 1.
CREATE PROCEDURE P_Materials_Header @TranId bigint
AS
BEGIN
    SET NOCOUNT ON
    SELECT mt.TranId, mt.TranDate, mt.TranType, mt.DCNumber, mt.Reference, mt.Reason, mt.Ref1, c.CustomerName,
        c.Address, a.Area, c.City, c.Mobile1, c.Phone1, e.EmpName, s.SupplierName, mt.Amount, mt.Tax,
        mt.Discount, mt.Others, mt.NetAmount, co.Company AS CompanyName, co.Address AS CompanyAddress,
        co.City AS CompanyCity, co.Phones AS CompanyPhone, co.email AS CompanyEmail
    FROM MaterialTrans mt
        LEFT JOIN Customer c ON c.CustCode = mt.CustomerId
        LEFT JOIN Area a ON a.AreaCode = c.AreaCode
        LEFT JOIN Employee e ON e.EmpId = mt.TechId
        LEFT JOIN Suppliers s ON s.SupplierId = mt.SupplierId
        LEFT JOIN Company co ON co.Id = 1
    WHERE mt.TranId = @TranId
END
GO

-- Delivery challan of a material issue, lines (rptDataSet table P_Materials_Detail): the material, the
-- quantity and the line's remarks.
CREATE PROCEDURE P_Materials_Detail @TranId bigint
AS
BEGIN
    SET NOCOUNT ON
    SELECT d.MatCode, m.Description, d.QtyIN, d.QtyOUT, d.Rate, d.Tax, d.Amount, d.Unit AS unit, d.Remarks
    FROM MaterialTransDetail d
        LEFT JOIN Materials m ON m.MatCode = d.MatCode
    WHERE d.TranId = @TranId
END
GO
