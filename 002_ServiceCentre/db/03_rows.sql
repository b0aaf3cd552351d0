-- 03_rows.sql: the rows the program cannot start or work without; no business data.
-- First sign-in: user id admin, password admin (security level 1, which holds every function the
-- program asks isFunctionAllowed / buttonControl about, 90 names listed below, but the three that
-- narrow a screen rather than allow something). Change the password after the first sign-in.

-- The company that invoices, quotations and job sheets print (edited in the company screen).
INSERT INTO Company (Id, Company, Address, Area, City, Zone, Phones, email, web, Profile, BranchId, TaxInfo1, TaxInfo2, TaxInfo3, GSTINNo)
    VALUES (1, 'Company', '', '', '', '', '', '', '', '', 1, '', '', '', '')
GO

-- The first security level and login. id_dispenser carries on from them for the next ones.
INSERT INTO SecLevel (SecLevel, Description, BranchId, UID, Updated) VALUES (1, 'ADMINISTRATOR', 1, 0, getdate())
GO
INSERT INTO Logins (BranchId, LoginId, UserId, Pwd, EmpId, Suspended, SecLevel, Updated)
    VALUES (1, 1, 'admin', 'admin', NULL, 0, 1, getdate())
GO
INSERT INTO id_dispenser (TableName, LastId) VALUES ('SecLevel', 1)
GO
INSERT INTO id_dispenser (TableName, LastId) VALUES ('Logins', 1)
GO

-- The functions the program checks with isFunctionAllowed / buttonControl, granted to security level 1 but
-- for 1, 3 and 4 (Job Feedback Only, Show WithOut Tax, ContractBy Day), which switch a screen into a
-- narrower mode; they are granted in Access levels.
-- ModuleName is the name asked for (getAllowedFunctions matches it upper-cased); Description is what the
-- access-level screen lists (getAllFunctions, ordered by it), so each is distinct. The names:
--   1-5   the literal names (frmJobView, frmReportDatewise, frmSelectReceipt, frmSelectInvReceipt,
--         BusinessLayer.7, frmJobRegister2.3);
--   6-19  button Names: frmAccessLevels, frmCategory, frmClientReceipts (AddReceipt/EditReceipt/DeleteReceipt,
--         also what frmMaterialTransNew/frmMaterialBeforeTax build for FormType.Receipt),
--         frmEmpAdvanceTransaction, frmJobRegister2 (AddJob), frmMaterialIssue/frmMaterialRecepit (Add);
--   20-37 Add/Edit/Delete + frmMatAndService.formType, and + FormType of frmMaterialTransNew/frmMaterialBeforeTax;
--   38-90 the report names lstReports holds in frmReportDatewise and frmReportDatewise1 (their literals
--         and the ReportName of each dtReports row).
INSERT INTO Functions (FunctionId, ModuleName, Description) VALUES (1, 'Job Feedback Only', 'Job Feedback Only')
GO
INSERT INTO Functions (FunctionId, ModuleName, Description) VALUES (2, 'InventoryRateAmt', 'Inventory Reports: Rate and Amount')
GO
INSERT INTO Functions (FunctionId, ModuleName, Description) VALUES (3, 'Show WithOut Tax', 'Invoices and Receipts: Show Without Tax')
GO
INSERT INTO Functions (FunctionId, ModuleName, Description) VALUES (4, 'ContractBy Day', 'Contracts: Service Interval in Days')
GO
INSERT INTO Functions (FunctionId, ModuleName, Description) VALUES (5, 'SCAN', 'Job View: Scan')
GO
INSERT INTO Functions (FunctionId, ModuleName, Description) VALUES (6, 'AddAccessLevel', 'Access Levels: Add')
GO
INSERT INTO Functions (FunctionId, ModuleName, Description) VALUES (7, 'EditAccessLevel', 'Access Levels: Edit')
GO
INSERT INTO Functions (FunctionId, ModuleName, Description) VALUES (8, 'DeleteAccessLevel', 'Access Levels: Delete')
GO
INSERT INTO Functions (FunctionId, ModuleName, Description) VALUES (9, 'addMaster', 'Masters: Add')
GO
INSERT INTO Functions (FunctionId, ModuleName, Description) VALUES (10, 'editMaster', 'Masters: Edit')
GO
INSERT INTO Functions (FunctionId, ModuleName, Description) VALUES (11, 'deleteMaster', 'Masters: Delete')
GO
INSERT INTO Functions (FunctionId, ModuleName, Description) VALUES (12, 'AddReceipt', 'Receipts (customer, material): Add')
GO
INSERT INTO Functions (FunctionId, ModuleName, Description) VALUES (13, 'EditReceipt', 'Receipts (customer, material): Edit')
GO
INSERT INTO Functions (FunctionId, ModuleName, Description) VALUES (14, 'DeleteReceipt', 'Receipts (customer, material): Delete')
GO
INSERT INTO Functions (FunctionId, ModuleName, Description) VALUES (15, 'AddTransaction', 'Employee Advance: Add')
GO
INSERT INTO Functions (FunctionId, ModuleName, Description) VALUES (16, 'editTransaction', 'Employee Advance: Edit')
GO
INSERT INTO Functions (FunctionId, ModuleName, Description) VALUES (17, 'deleteTransaction', 'Employee Advance: Delete')
GO
INSERT INTO Functions (FunctionId, ModuleName, Description) VALUES (18, 'AddJob', 'Job Register: Add')
GO
INSERT INTO Functions (FunctionId, ModuleName, Description) VALUES (19, 'Add', 'Material Issue / Receipt (old screens): Add')
GO
INSERT INTO Functions (FunctionId, ModuleName, Description) VALUES (20, 'AddMaterial', 'Materials: Add')
GO
INSERT INTO Functions (FunctionId, ModuleName, Description) VALUES (21, 'EditMaterial', 'Materials: Edit')
GO
INSERT INTO Functions (FunctionId, ModuleName, Description) VALUES (22, 'DeleteMaterial', 'Materials: Delete')
GO
INSERT INTO Functions (FunctionId, ModuleName, Description) VALUES (23, 'AddService', 'Services: Add')
GO
INSERT INTO Functions (FunctionId, ModuleName, Description) VALUES (24, 'EditService', 'Services: Edit')
GO
INSERT INTO Functions (FunctionId, ModuleName, Description) VALUES (25, 'DeleteService', 'Services: Delete')
GO
INSERT INTO Functions (FunctionId, ModuleName, Description) VALUES (26, 'AddProduct', 'Products: Add')
GO
INSERT INTO Functions (FunctionId, ModuleName, Description) VALUES (27, 'EditProduct', 'Products: Edit')
GO
INSERT INTO Functions (FunctionId, ModuleName, Description) VALUES (28, 'DeleteProduct', 'Products: Delete')
GO
INSERT INTO Functions (FunctionId, ModuleName, Description) VALUES (29, 'AddPurchase', 'Material Purchase: Add')
GO
INSERT INTO Functions (FunctionId, ModuleName, Description) VALUES (30, 'EditPurchase', 'Material Purchase: Edit')
GO
INSERT INTO Functions (FunctionId, ModuleName, Description) VALUES (31, 'DeletePurchase', 'Material Purchase: Delete')
GO
INSERT INTO Functions (FunctionId, ModuleName, Description) VALUES (32, 'AddIssue', 'Material Issue: Add')
GO
INSERT INTO Functions (FunctionId, ModuleName, Description) VALUES (33, 'EditIssue', 'Material Issue: Edit')
GO
INSERT INTO Functions (FunctionId, ModuleName, Description) VALUES (34, 'DeleteIssue', 'Material Issue: Delete')
GO
INSERT INTO Functions (FunctionId, ModuleName, Description) VALUES (35, 'AddProduction', 'Material Production: Add')
GO
INSERT INTO Functions (FunctionId, ModuleName, Description) VALUES (36, 'EditProduction', 'Material Production: Edit')
GO
INSERT INTO Functions (FunctionId, ModuleName, Description) VALUES (37, 'DeleteProduction', 'Material Production: Delete')
GO
INSERT INTO Functions (FunctionId, ModuleName, Description) VALUES (38, 'Job', 'Report: Job')
GO
INSERT INTO Functions (FunctionId, ModuleName, Description) VALUES (39, 'Regular Service', 'Report: Regular Service')
GO
INSERT INTO Functions (FunctionId, ModuleName, Description) VALUES (40, 'Customer Info', 'Report: Customer Info')
GO
INSERT INTO Functions (FunctionId, ModuleName, Description) VALUES (41, 'ActiveCustomer', 'Report: ActiveCustomer')
GO
INSERT INTO Functions (FunctionId, ModuleName, Description) VALUES (42, 'InActiveCustomer', 'Report: InActiveCustomer')
GO
INSERT INTO Functions (FunctionId, ModuleName, Description) VALUES (43, 'Machine', 'Report: Machine')
GO
INSERT INTO Functions (FunctionId, ModuleName, Description) VALUES (44, 'Contract', 'Report: Contract')
GO
INSERT INTO Functions (FunctionId, ModuleName, Description) VALUES (45, 'Schedule', 'Report: Schedule')
GO
INSERT INTO Functions (FunctionId, ModuleName, Description) VALUES (46, 'TCRReceipts', 'Report: TCRReceipts')
GO
INSERT INTO Functions (FunctionId, ModuleName, Description) VALUES (47, 'Customer Feedbacks', 'Report: Customer Feedbacks')
GO
INSERT INTO Functions (FunctionId, ModuleName, Description) VALUES (48, 'Tech Rewards', 'Report: Tech Rewards')
GO
INSERT INTO Functions (FunctionId, ModuleName, Description) VALUES (49, 'Customer Receipts', 'Report: Customer Receipts')
GO
INSERT INTO Functions (FunctionId, ModuleName, Description) VALUES (50, 'Customer Pending Receipts', 'Report: Customer Pending Receipts')
GO
INSERT INTO Functions (FunctionId, ModuleName, Description) VALUES (51, 'Material Purchase', 'Report: Material Purchase')
GO
INSERT INTO Functions (FunctionId, ModuleName, Description) VALUES (52, 'Material Issue', 'Report: Material Issue')
GO
INSERT INTO Functions (FunctionId, ModuleName, Description) VALUES (53, 'Material Receipt', 'Report: Material Receipt')
GO
INSERT INTO Functions (FunctionId, ModuleName, Description) VALUES (54, 'Inventory', 'Report: Inventory')
GO
INSERT INTO Functions (FunctionId, ModuleName, Description) VALUES (55, 'Inventory In-house', 'Report: Inventory In-house')
GO
INSERT INTO Functions (FunctionId, ModuleName, Description) VALUES (56, 'Inventory Sales', 'Report: Inventory Sales')
GO
INSERT INTO Functions (FunctionId, ModuleName, Description) VALUES (57, 'Inventory Technician', 'Report: Inventory Technician')
GO
INSERT INTO Functions (FunctionId, ModuleName, Description) VALUES (58, 'Inventory Used', 'Report: Inventory Used')
GO
INSERT INTO Functions (FunctionId, ModuleName, Description) VALUES (59, 'Payments', 'Report: Payments')
GO
INSERT INTO Functions (FunctionId, ModuleName, Description) VALUES (60, 'Pending Payments', 'Report: Pending Payments')
GO
INSERT INTO Functions (FunctionId, ModuleName, Description) VALUES (61, 'Customer Replacements', 'Report: Customer Replacements')
GO
INSERT INTO Functions (FunctionId, ModuleName, Description) VALUES (62, 'Service Invoices', 'Report: Service Invoices')
GO
INSERT INTO Functions (FunctionId, ModuleName, Description) VALUES (63, 'Spare Sale Invoices', 'Report: Spare Sale Invoices')
GO
INSERT INTO Functions (FunctionId, ModuleName, Description) VALUES (64, 'Vehicle Track Summary', 'Report: Vehicle Track Summary')
GO
INSERT INTO Functions (FunctionId, ModuleName, Description) VALUES (65, 'Vehicle Track', 'Report: Vehicle Track')
GO
INSERT INTO Functions (FunctionId, ModuleName, Description) VALUES (66, 'SMS', 'Report: SMS')
GO
INSERT INTO Functions (FunctionId, ModuleName, Description) VALUES (67, 'EMAIL', 'Report: EMAIL')
GO
INSERT INTO Functions (FunctionId, ModuleName, Description) VALUES (68, 'Job Daily', 'Report: Job Daily')
GO
INSERT INTO Functions (FunctionId, ModuleName, Description) VALUES (69, 'Customer', 'Report: Customer')
GO
INSERT INTO Functions (FunctionId, ModuleName, Description) VALUES (70, 'Quotations', 'Report: Quotations')
GO
INSERT INTO Functions (FunctionId, ModuleName, Description) VALUES (71, 'JobWithDetail', 'Report: JobWithDetail')
GO
INSERT INTO Functions (FunctionId, ModuleName, Description) VALUES (72, 'SS_Job', 'Report: SS_Job')
GO
INSERT INTO Functions (FunctionId, ModuleName, Description) VALUES (73, 'SS_Customer', 'Report: SS_Customer')
GO
INSERT INTO Functions (FunctionId, ModuleName, Description) VALUES (74, 'SS_Machine', 'Report: SS_Machine')
GO
INSERT INTO Functions (FunctionId, ModuleName, Description) VALUES (75, 'SS_Contract', 'Report: SS_Contract')
GO
INSERT INTO Functions (FunctionId, ModuleName, Description) VALUES (76, 'SS_Contract Schedule', 'Report: SS_Contract Schedule')
GO
INSERT INTO Functions (FunctionId, ModuleName, Description) VALUES (77, 'SS_Customer Feedbacks', 'Report: SS_Customer Feedbacks')
GO
INSERT INTO Functions (FunctionId, ModuleName, Description) VALUES (78, 'SS_Customer Pending Receipts', 'Report: SS_Customer Pending Receipts')
GO
INSERT INTO Functions (FunctionId, ModuleName, Description) VALUES (79, 'SS_Complaint Quantity', 'Report: SS_Complaint Quantity')
GO
INSERT INTO Functions (FunctionId, ModuleName, Description) VALUES (80, 'SS_Reason Quantity', 'Report: SS_Reason Quantity')
GO
INSERT INTO Functions (FunctionId, ModuleName, Description) VALUES (81, 'SS_Customer Receipts', 'Report: SS_Customer Receipts')
GO
INSERT INTO Functions (FunctionId, ModuleName, Description) VALUES (82, 'CD_Job', 'Report: CD_Job')
GO
INSERT INTO Functions (FunctionId, ModuleName, Description) VALUES (83, 'CD_Customer', 'Report: CD_Customer')
GO
INSERT INTO Functions (FunctionId, ModuleName, Description) VALUES (84, 'CD_Machine', 'Report: CD_Machine')
GO
INSERT INTO Functions (FunctionId, ModuleName, Description) VALUES (85, 'CD_Maintenance', 'Report: CD_Maintenance')
GO
INSERT INTO Functions (FunctionId, ModuleName, Description) VALUES (86, 'CD_Reason for Pending', 'Report: CD_Reason for Pending')
GO
INSERT INTO Functions (FunctionId, ModuleName, Description) VALUES (87, 'CD_Zonewise Call Status', 'Report: CD_Zonewise Call Status')
GO
INSERT INTO Functions (FunctionId, ModuleName, Description) VALUES (88, 'CD_AMC Material Replacement', 'Report: CD_AMC Material Replacement')
GO
INSERT INTO Functions (FunctionId, ModuleName, Description) VALUES (89, 'CD_AMC Pending', 'Report: CD_AMC Pending')
GO
INSERT INTO Functions (FunctionId, ModuleName, Description) VALUES (90, 'CD_Routine Service', 'Report: CD_Routine Service')
GO
INSERT INTO SecLevel_Function (SecLevel, FunctionId, BranchId, UID, Updated) VALUES (1, 2, 1, 0, getdate())
GO
INSERT INTO SecLevel_Function (SecLevel, FunctionId, BranchId, UID, Updated) VALUES (1, 5, 1, 0, getdate())
GO
INSERT INTO SecLevel_Function (SecLevel, FunctionId, BranchId, UID, Updated) VALUES (1, 6, 1, 0, getdate())
GO
INSERT INTO SecLevel_Function (SecLevel, FunctionId, BranchId, UID, Updated) VALUES (1, 7, 1, 0, getdate())
GO
INSERT INTO SecLevel_Function (SecLevel, FunctionId, BranchId, UID, Updated) VALUES (1, 8, 1, 0, getdate())
GO
INSERT INTO SecLevel_Function (SecLevel, FunctionId, BranchId, UID, Updated) VALUES (1, 9, 1, 0, getdate())
GO
INSERT INTO SecLevel_Function (SecLevel, FunctionId, BranchId, UID, Updated) VALUES (1, 10, 1, 0, getdate())
GO
INSERT INTO SecLevel_Function (SecLevel, FunctionId, BranchId, UID, Updated) VALUES (1, 11, 1, 0, getdate())
GO
INSERT INTO SecLevel_Function (SecLevel, FunctionId, BranchId, UID, Updated) VALUES (1, 12, 1, 0, getdate())
GO
INSERT INTO SecLevel_Function (SecLevel, FunctionId, BranchId, UID, Updated) VALUES (1, 13, 1, 0, getdate())
GO
INSERT INTO SecLevel_Function (SecLevel, FunctionId, BranchId, UID, Updated) VALUES (1, 14, 1, 0, getdate())
GO
INSERT INTO SecLevel_Function (SecLevel, FunctionId, BranchId, UID, Updated) VALUES (1, 15, 1, 0, getdate())
GO
INSERT INTO SecLevel_Function (SecLevel, FunctionId, BranchId, UID, Updated) VALUES (1, 16, 1, 0, getdate())
GO
INSERT INTO SecLevel_Function (SecLevel, FunctionId, BranchId, UID, Updated) VALUES (1, 17, 1, 0, getdate())
GO
INSERT INTO SecLevel_Function (SecLevel, FunctionId, BranchId, UID, Updated) VALUES (1, 18, 1, 0, getdate())
GO
INSERT INTO SecLevel_Function (SecLevel, FunctionId, BranchId, UID, Updated) VALUES (1, 19, 1, 0, getdate())
GO
INSERT INTO SecLevel_Function (SecLevel, FunctionId, BranchId, UID, Updated) VALUES (1, 20, 1, 0, getdate())
GO
INSERT INTO SecLevel_Function (SecLevel, FunctionId, BranchId, UID, Updated) VALUES (1, 21, 1, 0, getdate())
GO
INSERT INTO SecLevel_Function (SecLevel, FunctionId, BranchId, UID, Updated) VALUES (1, 22, 1, 0, getdate())
GO
INSERT INTO SecLevel_Function (SecLevel, FunctionId, BranchId, UID, Updated) VALUES (1, 23, 1, 0, getdate())
GO
INSERT INTO SecLevel_Function (SecLevel, FunctionId, BranchId, UID, Updated) VALUES (1, 24, 1, 0, getdate())
GO
INSERT INTO SecLevel_Function (SecLevel, FunctionId, BranchId, UID, Updated) VALUES (1, 25, 1, 0, getdate())
GO
INSERT INTO SecLevel_Function (SecLevel, FunctionId, BranchId, UID, Updated) VALUES (1, 26, 1, 0, getdate())
GO
INSERT INTO SecLevel_Function (SecLevel, FunctionId, BranchId, UID, Updated) VALUES (1, 27, 1, 0, getdate())
GO
INSERT INTO SecLevel_Function (SecLevel, FunctionId, BranchId, UID, Updated) VALUES (1, 28, 1, 0, getdate())
GO
INSERT INTO SecLevel_Function (SecLevel, FunctionId, BranchId, UID, Updated) VALUES (1, 29, 1, 0, getdate())
GO
INSERT INTO SecLevel_Function (SecLevel, FunctionId, BranchId, UID, Updated) VALUES (1, 30, 1, 0, getdate())
GO
INSERT INTO SecLevel_Function (SecLevel, FunctionId, BranchId, UID, Updated) VALUES (1, 31, 1, 0, getdate())
GO
INSERT INTO SecLevel_Function (SecLevel, FunctionId, BranchId, UID, Updated) VALUES (1, 32, 1, 0, getdate())
GO
INSERT INTO SecLevel_Function (SecLevel, FunctionId, BranchId, UID, Updated) VALUES (1, 33, 1, 0, getdate())
GO
INSERT INTO SecLevel_Function (SecLevel, FunctionId, BranchId, UID, Updated) VALUES (1, 34, 1, 0, getdate())
GO
INSERT INTO SecLevel_Function (SecLevel, FunctionId, BranchId, UID, Updated) VALUES (1, 35, 1, 0, getdate())
GO
INSERT INTO SecLevel_Function (SecLevel, FunctionId, BranchId, UID, Updated) VALUES (1, 36, 1, 0, getdate())
GO
INSERT INTO SecLevel_Function (SecLevel, FunctionId, BranchId, UID, Updated) VALUES (1, 37, 1, 0, getdate())
GO
INSERT INTO SecLevel_Function (SecLevel, FunctionId, BranchId, UID, Updated) VALUES (1, 38, 1, 0, getdate())
GO
INSERT INTO SecLevel_Function (SecLevel, FunctionId, BranchId, UID, Updated) VALUES (1, 39, 1, 0, getdate())
GO
INSERT INTO SecLevel_Function (SecLevel, FunctionId, BranchId, UID, Updated) VALUES (1, 40, 1, 0, getdate())
GO
INSERT INTO SecLevel_Function (SecLevel, FunctionId, BranchId, UID, Updated) VALUES (1, 41, 1, 0, getdate())
GO
INSERT INTO SecLevel_Function (SecLevel, FunctionId, BranchId, UID, Updated) VALUES (1, 42, 1, 0, getdate())
GO
INSERT INTO SecLevel_Function (SecLevel, FunctionId, BranchId, UID, Updated) VALUES (1, 43, 1, 0, getdate())
GO
INSERT INTO SecLevel_Function (SecLevel, FunctionId, BranchId, UID, Updated) VALUES (1, 44, 1, 0, getdate())
GO
INSERT INTO SecLevel_Function (SecLevel, FunctionId, BranchId, UID, Updated) VALUES (1, 45, 1, 0, getdate())
GO
INSERT INTO SecLevel_Function (SecLevel, FunctionId, BranchId, UID, Updated) VALUES (1, 46, 1, 0, getdate())
GO
INSERT INTO SecLevel_Function (SecLevel, FunctionId, BranchId, UID, Updated) VALUES (1, 47, 1, 0, getdate())
GO
INSERT INTO SecLevel_Function (SecLevel, FunctionId, BranchId, UID, Updated) VALUES (1, 48, 1, 0, getdate())
GO
INSERT INTO SecLevel_Function (SecLevel, FunctionId, BranchId, UID, Updated) VALUES (1, 49, 1, 0, getdate())
GO
INSERT INTO SecLevel_Function (SecLevel, FunctionId, BranchId, UID, Updated) VALUES (1, 50, 1, 0, getdate())
GO
INSERT INTO SecLevel_Function (SecLevel, FunctionId, BranchId, UID, Updated) VALUES (1, 51, 1, 0, getdate())
GO
INSERT INTO SecLevel_Function (SecLevel, FunctionId, BranchId, UID, Updated) VALUES (1, 52, 1, 0, getdate())
GO
INSERT INTO SecLevel_Function (SecLevel, FunctionId, BranchId, UID, Updated) VALUES (1, 53, 1, 0, getdate())
GO
INSERT INTO SecLevel_Function (SecLevel, FunctionId, BranchId, UID, Updated) VALUES (1, 54, 1, 0, getdate())
GO
INSERT INTO SecLevel_Function (SecLevel, FunctionId, BranchId, UID, Updated) VALUES (1, 55, 1, 0, getdate())
GO
INSERT INTO SecLevel_Function (SecLevel, FunctionId, BranchId, UID, Updated) VALUES (1, 56, 1, 0, getdate())
GO
INSERT INTO SecLevel_Function (SecLevel, FunctionId, BranchId, UID, Updated) VALUES (1, 57, 1, 0, getdate())
GO
INSERT INTO SecLevel_Function (SecLevel, FunctionId, BranchId, UID, Updated) VALUES (1, 58, 1, 0, getdate())
GO
INSERT INTO SecLevel_Function (SecLevel, FunctionId, BranchId, UID, Updated) VALUES (1, 59, 1, 0, getdate())
GO
INSERT INTO SecLevel_Function (SecLevel, FunctionId, BranchId, UID, Updated) VALUES (1, 60, 1, 0, getdate())
GO
INSERT INTO SecLevel_Function (SecLevel, FunctionId, BranchId, UID, Updated) VALUES (1, 61, 1, 0, getdate())
GO
INSERT INTO SecLevel_Function (SecLevel, FunctionId, BranchId, UID, Updated) VALUES (1, 62, 1, 0, getdate())
GO
INSERT INTO SecLevel_Function (SecLevel, FunctionId, BranchId, UID, Updated) VALUES (1, 63, 1, 0, getdate())
GO
INSERT INTO SecLevel_Function (SecLevel, FunctionId, BranchId, UID, Updated) VALUES (1, 64, 1, 0, getdate())
GO
INSERT INTO SecLevel_Function (SecLevel, FunctionId, BranchId, UID, Updated) VALUES (1, 65, 1, 0, getdate())
GO
INSERT INTO SecLevel_Function (SecLevel, FunctionId, BranchId, UID, Updated) VALUES (1, 66, 1, 0, getdate())
GO
INSERT INTO SecLevel_Function (SecLevel, FunctionId, BranchId, UID, Updated) VALUES (1, 67, 1, 0, getdate())
GO
INSERT INTO SecLevel_Function (SecLevel, FunctionId, BranchId, UID, Updated) VALUES (1, 68, 1, 0, getdate())
GO
INSERT INTO SecLevel_Function (SecLevel, FunctionId, BranchId, UID, Updated) VALUES (1, 69, 1, 0, getdate())
GO
INSERT INTO SecLevel_Function (SecLevel, FunctionId, BranchId, UID, Updated) VALUES (1, 70, 1, 0, getdate())
GO
INSERT INTO SecLevel_Function (SecLevel, FunctionId, BranchId, UID, Updated) VALUES (1, 71, 1, 0, getdate())
GO
INSERT INTO SecLevel_Function (SecLevel, FunctionId, BranchId, UID, Updated) VALUES (1, 72, 1, 0, getdate())
GO
INSERT INTO SecLevel_Function (SecLevel, FunctionId, BranchId, UID, Updated) VALUES (1, 73, 1, 0, getdate())
GO
INSERT INTO SecLevel_Function (SecLevel, FunctionId, BranchId, UID, Updated) VALUES (1, 74, 1, 0, getdate())
GO
INSERT INTO SecLevel_Function (SecLevel, FunctionId, BranchId, UID, Updated) VALUES (1, 75, 1, 0, getdate())
GO
INSERT INTO SecLevel_Function (SecLevel, FunctionId, BranchId, UID, Updated) VALUES (1, 76, 1, 0, getdate())
GO
INSERT INTO SecLevel_Function (SecLevel, FunctionId, BranchId, UID, Updated) VALUES (1, 77, 1, 0, getdate())
GO
INSERT INTO SecLevel_Function (SecLevel, FunctionId, BranchId, UID, Updated) VALUES (1, 78, 1, 0, getdate())
GO
INSERT INTO SecLevel_Function (SecLevel, FunctionId, BranchId, UID, Updated) VALUES (1, 79, 1, 0, getdate())
GO
INSERT INTO SecLevel_Function (SecLevel, FunctionId, BranchId, UID, Updated) VALUES (1, 80, 1, 0, getdate())
GO
INSERT INTO SecLevel_Function (SecLevel, FunctionId, BranchId, UID, Updated) VALUES (1, 81, 1, 0, getdate())
GO
INSERT INTO SecLevel_Function (SecLevel, FunctionId, BranchId, UID, Updated) VALUES (1, 82, 1, 0, getdate())
GO
INSERT INTO SecLevel_Function (SecLevel, FunctionId, BranchId, UID, Updated) VALUES (1, 83, 1, 0, getdate())
GO
INSERT INTO SecLevel_Function (SecLevel, FunctionId, BranchId, UID, Updated) VALUES (1, 84, 1, 0, getdate())
GO
INSERT INTO SecLevel_Function (SecLevel, FunctionId, BranchId, UID, Updated) VALUES (1, 85, 1, 0, getdate())
GO
INSERT INTO SecLevel_Function (SecLevel, FunctionId, BranchId, UID, Updated) VALUES (1, 86, 1, 0, getdate())
GO
INSERT INTO SecLevel_Function (SecLevel, FunctionId, BranchId, UID, Updated) VALUES (1, 87, 1, 0, getdate())
GO
INSERT INTO SecLevel_Function (SecLevel, FunctionId, BranchId, UID, Updated) VALUES (1, 88, 1, 0, getdate())
GO
INSERT INTO SecLevel_Function (SecLevel, FunctionId, BranchId, UID, Updated) VALUES (1, 89, 1, 0, getdate())
GO
INSERT INTO SecLevel_Function (SecLevel, FunctionId, BranchId, UID, Updated) VALUES (1, 90, 1, 0, getdate())
GO

-- Job statuses, by the fixed ids that BusinessLayer.CompanyAndJobStatus.cs (setJobOpen, setJobReOpen, setJobInProgress,
-- setJobCompleted, setJobCancelled, setJobClosed) and BusinessLayer.JobsAndMachines.cs (allocation) write.
INSERT INTO JobStatus (JobStatusId, Description) VALUES (1, 'Open')
GO
INSERT INTO JobStatus (JobStatusId, Description) VALUES (2, 'Re-Opened')
GO
INSERT INTO JobStatus (JobStatusId, Description) VALUES (11, 'Allocated')
GO
INSERT INTO JobStatus (JobStatusId, Description) VALUES (12, 'In Progress')
GO
INSERT INTO JobStatus (JobStatusId, Description) VALUES (31, 'Completed')
GO
INSERT INTO JobStatus (JobStatusId, Description) VALUES (98, 'Cancelled')
GO
INSERT INTO JobStatus (JobStatusId, Description) VALUES (99, 'Closed')
GO

-- No screen edits the priority and job type lists, and the job lists join both (INNER JOIN), so a job
-- needs one of each. The job register reads the job types in id order and uses them by place and
-- name: index 1 for a machine under contract, "None" when no contract can be chosen, index 3
-- (Regular Service) for a job closed on the spot with its service amount; the Excel upload writes
-- ids 0 (none), 3 (regular service) and 9 (installation).
INSERT INTO Priority (Priority, Description) VALUES (1, 'Normal')
GO
INSERT INTO JobType (JobTypeId, JobType) VALUES (0, 'None')
GO
INSERT INTO JobType (JobTypeId, JobType) VALUES (1, 'Contract')
GO
INSERT INTO JobType (JobTypeId, JobType) VALUES (2, 'Breakdown')
GO
INSERT INTO JobType (JobTypeId, JobType) VALUES (3, 'Regular Service')
GO
INSERT INTO JobType (JobTypeId, JobType) VALUES (9, 'Installation')
GO

-- The number series DataLayer.getDynamicNumber reads; without its row a module gets an empty number.
-- No prefix or suffix, five digits, starting at 1 (the numbering screen changes them).
INSERT INTO NumberSettings (Module, Prefix, Suffix, Prefill, StartFrom, CurrentNumber, Example) VALUES ('Quotation', '', '', 1, 1, 0, '00001')
GO
INSERT INTO NumberSettings (Module, Prefix, Suffix, Prefill, StartFrom, CurrentNumber, Example) VALUES ('PurchaseOrder', '', '', 1, 1, 0, '00001')
GO
INSERT INTO NumberSettings (Module, Prefix, Suffix, Prefill, StartFrom, CurrentNumber, Example) VALUES ('PurchaseOrder Ozone', '', '', 1, 1, 0, '00001')
GO
INSERT INTO NumberSettings (Module, Prefix, Suffix, Prefill, StartFrom, CurrentNumber, Example) VALUES ('CustomerNo', '', '', 1, 1, 0, '00001')
GO
INSERT INTO NumberSettings (Module, Prefix, Suffix, Prefill, StartFrom, CurrentNumber, Example) VALUES ('DeliveryChallan', '', '', 1, 1, 0, '00001')
GO
INSERT INTO NumberSettings (Module, Prefix, Suffix, Prefill, StartFrom, CurrentNumber, Example) VALUES ('SparesInvoice', '', '', 1, 1, 0, '00001')
GO
INSERT INTO NumberSettings (Module, Prefix, Suffix, Prefill, StartFrom, CurrentNumber, Example) VALUES ('ServiceInvoice', '', '', 1, 1, 0, '00001')
GO
INSERT INTO NumberSettings (Module, Prefix, Suffix, Prefill, StartFrom, CurrentNumber, Example) VALUES ('ContractInvoice', '', '', 1, 1, 0, '00001')
GO
INSERT INTO NumberSettings (Module, Prefix, Suffix, Prefill, StartFrom, CurrentNumber, Example) VALUES ('Custom Invoice', '', '', 1, 1, 0, '00001')
GO
INSERT INTO NumberSettings (Module, Prefix, Suffix, Prefill, StartFrom, CurrentNumber, Example) VALUES ('ProInvoice', '', '', 1, 1, 0, '00001')
GO
-- The second company's series (getDynamicNumber(module, 2)).
INSERT INTO NumberSettingsCtwo (CID, Module, Prefix, Suffix, Prefill, StartFrom, CurrentNumber, Example) VALUES (2, 'DeliveryChallan', '', '', 1, 1, 0, '00001')
GO
INSERT INTO NumberSettingsCtwo (CID, Module, Prefix, Suffix, Prefill, StartFrom, CurrentNumber, Example) VALUES (2, 'SparesInvoice', '', '', 1, 1, 0, '00001')
GO

-- The notes printed under every spares invoice (frmInvoiceSparesNew / BeforeTax read the row); empty until
-- set in the e-mail and settings screen.
INSERT INTO neConfig (Attribute, AttValue) VALUES ('InvoiceNotes', '')
GO

-- The e-mail settings that frmEmailConfig shows and saves (it updates the rows it finds): e-mail off,
-- every sending mode Disabled, no message texts.
INSERT INTO neConfig (Attribute, AttValue) VALUES ('chkEnableEmail', '0')
GO
INSERT INTO neConfig (Attribute, AttValue) VALUES ('lstJobRegEmailMode', 'Disabled')
GO
INSERT INTO neConfig (Attribute, AttValue) VALUES ('lstJobComplEmailMode', 'Disabled')
GO
INSERT INTO neConfig (Attribute, AttValue) VALUES ('lstContractEmailMode', 'Disabled')
GO
INSERT INTO neConfig (Attribute, AttValue) VALUES ('txtEmailJobRegistered', '')
GO
INSERT INTO neConfig (Attribute, AttValue) VALUES ('txtEmailJobCompleted', '')
GO
INSERT INTO neConfig (Attribute, AttValue) VALUES ('txtEmailContractSendAt', '')
GO
INSERT INTO neConfig (Attribute, AttValue) VALUES ('txtEmailContractSendAfter', '')
GO
INSERT INTO neConfig (Attribute, AttValue) VALUES ('txtEmailContractSendBefore', '')
GO
INSERT INTO neConfig (Attribute, AttValue) VALUES ('txtEmailContractMessage', '')
GO
INSERT INTO neConfig (Attribute, AttValue) VALUES ('txtEmailContractMessageSendIn', '')
GO
INSERT INTO neConfig (Attribute, AttValue) VALUES ('txtEmailContractMessageSendOn', '')
GO
INSERT INTO neConfig (Attribute, AttValue) VALUES ('txtEmailContractSendOn', '')
GO
INSERT INTO neConfig (Attribute, AttValue) VALUES ('txtEmailContractSendIn', '')
GO
INSERT INTO neConfig (Attribute, AttValue) VALUES ('txtEmailContractMessageBefore', '')
GO
INSERT INTO neConfig (Attribute, AttValue) VALUES ('txtEmailContractMessageAfter', '')
GO
