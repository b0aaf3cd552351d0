-- 03_rows.sql: the rows the program cannot start or work without; no business data.
-- First sign-in: user id admin, password admin (security level 1, which holds every function the
-- program asks isFunctionAllowed about). Change the password after the first sign-in.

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

-- The functions the program checks with isFunctionAllowed / buttonControl (ModuleName is the name it
-- asks for), all granted to security level 1.
INSERT INTO Functions (FunctionId, ModuleName, Description) VALUES (1, 'Job Feedback Only', 'Job Feedback Only')
GO
INSERT INTO Functions (FunctionId, ModuleName, Description) VALUES (2, 'InventoryRateAmt', 'InventoryRateAmt')
GO
INSERT INTO Functions (FunctionId, ModuleName, Description) VALUES (3, 'Show WithOut Tax', 'Show WithOut Tax')
GO
INSERT INTO Functions (FunctionId, ModuleName, Description) VALUES (4, 'ContractBy Day', 'ContractBy Day')
GO
INSERT INTO Functions (FunctionId, ModuleName, Description) VALUES (5, 'SCAN', 'SCAN')
GO
INSERT INTO SecLevel_Function (SecLevel, FunctionId, BranchId, UID, Updated) VALUES (1, 1, 1, 0, getdate())
GO
INSERT INTO SecLevel_Function (SecLevel, FunctionId, BranchId, UID, Updated) VALUES (1, 2, 1, 0, getdate())
GO
INSERT INTO SecLevel_Function (SecLevel, FunctionId, BranchId, UID, Updated) VALUES (1, 3, 1, 0, getdate())
GO
INSERT INTO SecLevel_Function (SecLevel, FunctionId, BranchId, UID, Updated) VALUES (1, 4, 1, 0, getdate())
GO
INSERT INTO SecLevel_Function (SecLevel, FunctionId, BranchId, UID, Updated) VALUES (1, 5, 1, 0, getdate())
GO

-- Job statuses, by the fixed ids that BusinessLayer.9.cs (setJobOpen, setJobReOpen, setJobInProgress,
-- setJobCompleted, setJobCancelled, setJobClosed) and BusinessLayer.6.cs (allocation) write.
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
-- needs one of each.
INSERT INTO Priority (Priority, Description) VALUES (1, 'Normal')
GO
INSERT INTO JobType (JobTypeId, JobType) VALUES (1, 'Service')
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
