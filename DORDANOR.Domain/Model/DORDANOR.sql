-- Schema of the equipment database (connection DORDANOREntities) on SQLite.
-- Create it with: sqlite3 DORDANOR.db < DORDANOR.sql

CREATE TABLE [Categories] (
    [CategoryID] INTEGER PRIMARY KEY AUTOINCREMENT,
    [CategoryName] TEXT NOT NULL COLLATE NOCASE,
    [Description] TEXT COLLATE NOCASE,
    [Remarks] TEXT COLLATE NOCASE,
    [PrefixChar] TEXT NOT NULL COLLATE NOCASE,
    [NextSerialNo] INTEGER NOT NULL,
    [CreatedBy] TEXT NOT NULL COLLATE NOCASE,
    [CreatedDate] DATETIME NOT NULL,
    [ModifiedBy] TEXT COLLATE NOCASE,
    [ModifiedDate] DATETIME
);

CREATE TABLE [Documents] (
    [DocID] INTEGER PRIMARY KEY AUTOINCREMENT,
    [DocName] TEXT NOT NULL COLLATE NOCASE,
    [FileName] TEXT NOT NULL COLLATE NOCASE,
    [FileExtension] TEXT NOT NULL COLLATE NOCASE,
    [Remarks] TEXT COLLATE NOCASE,
    [CreatedBy] TEXT NOT NULL COLLATE NOCASE,
    [CreatedDate] DATETIME NOT NULL
);

CREATE TABLE [DocumentContents] (
    [DocID] INTEGER NOT NULL,
    [FileContent] BLOB NOT NULL,
    PRIMARY KEY ([DocID]),
    CONSTRAINT [DocumentContentDocument] FOREIGN KEY ([DocID]) REFERENCES [Documents] ([DocID]) ON DELETE CASCADE
);

CREATE TABLE [EquipmentMaintenanceTypes] (
    [TypeID] TEXT NOT NULL COLLATE NOCASE,
    [TypeName] TEXT COLLATE NOCASE,
    PRIMARY KEY ([TypeID])
);

CREATE TABLE [Locations] (
    [LocationID] INTEGER PRIMARY KEY AUTOINCREMENT,
    [LocationName] TEXT NOT NULL COLLATE NOCASE,
    [CreatedBy] TEXT NOT NULL COLLATE NOCASE,
    [CreatedDate] DATETIME NOT NULL,
    [ModifiedBy] TEXT COLLATE NOCASE,
    [ModifiedDate] DATETIME,
    [Remarks] TEXT COLLATE NOCASE
);

CREATE TABLE [Owners] (
    [OwnerID] INTEGER PRIMARY KEY AUTOINCREMENT,
    [OwnerName] TEXT NOT NULL COLLATE NOCASE,
    [CreatedBy] TEXT NOT NULL COLLATE NOCASE,
    [CreatedDate] DATETIME NOT NULL,
    [ModifiedBy] TEXT COLLATE NOCASE,
    [ModifiedDate] DATETIME
);

CREATE TABLE [ReminderUsers] (
    [UserID] TEXT NOT NULL COLLATE NOCASE,
    [UserName] TEXT NOT NULL COLLATE NOCASE,
    [Email] TEXT NOT NULL COLLATE NOCASE,
    [PhoneNo] TEXT COLLATE NOCASE,
    [IsActive] BIT NOT NULL,
    [CreatedBy] TEXT NOT NULL COLLATE NOCASE,
    [CreatedDate] DATETIME NOT NULL,
    [ModifiedBy] TEXT COLLATE NOCASE,
    [ModifiedDate] DATETIME,
    PRIMARY KEY ([UserID])
);

CREATE TABLE [Stations] (
    [StationID] INTEGER PRIMARY KEY AUTOINCREMENT,
    [StationName] TEXT NOT NULL COLLATE NOCASE,
    [LocationID] INTEGER NOT NULL,
    [Remarks] TEXT COLLATE NOCASE,
    [CreatedBy] TEXT NOT NULL COLLATE NOCASE,
    [CreatedDate] DATETIME NOT NULL,
    [ModifiedBy] TEXT COLLATE NOCASE,
    [ModifiedDate] DATETIME,
    CONSTRAINT [FK_Stations_Locations] FOREIGN KEY ([LocationID]) REFERENCES [Locations] ([LocationID])
);

CREATE TABLE [Vendors] (
    [VendorID] INTEGER PRIMARY KEY AUTOINCREMENT,
    [VendorName] TEXT NOT NULL COLLATE NOCASE,
    [Remarks] TEXT COLLATE NOCASE,
    [CreatedBy] TEXT NOT NULL COLLATE NOCASE,
    [CreatedDate] DATETIME NOT NULL,
    [ModifiedBy] TEXT COLLATE NOCASE,
    [ModifiedDate] DATETIME
);

CREATE TABLE [EquipmentModels] (
    [ModelNo] TEXT NOT NULL COLLATE NOCASE,
    [ModelName] TEXT COLLATE NOCASE,
    [ManufacturerID] INTEGER NOT NULL,
    [Remarks] TEXT COLLATE NOCASE,
    [CreatedBy] TEXT NOT NULL COLLATE NOCASE,
    [CreatedDate] DATETIME NOT NULL,
    [ModifiedBy] TEXT COLLATE NOCASE,
    [ModifiedDate] DATETIME,
    PRIMARY KEY ([ModelNo]),
    CONSTRAINT [FK_EquipmentModels_Vendors] FOREIGN KEY ([ManufacturerID]) REFERENCES [Vendors] ([VendorID])
);

CREATE TABLE [Equipments] (
    [EquipmentID] TEXT NOT NULL COLLATE NOCASE,
    [EquipmentName] TEXT NOT NULL COLLATE NOCASE,
    [SerialNo] TEXT COLLATE NOCASE,
    [AssetNo] TEXT COLLATE NOCASE,
    [ModelNo] TEXT NOT NULL COLLATE NOCASE,
    [Description] TEXT COLLATE NOCASE,
    [VendorID] INTEGER,
    [LocationID] INTEGER NOT NULL,
    [StationID] INTEGER,
    [OwnerID] INTEGER NOT NULL,
    [TransferredBy] TEXT NOT NULL COLLATE NOCASE,
    [TransferredDate] DATETIME NOT NULL,
    [CategoryID] INTEGER NOT NULL,
    [RequireCalibration] BIT NOT NULL,
    [IsDisposed] BIT NOT NULL,
    [IsActive] BIT NOT NULL,
    [ReceivedDate] DATETIME NOT NULL,
    [CreatedBy] TEXT NOT NULL COLLATE NOCASE,
    [CreatedDate] DATETIME NOT NULL,
    [ModifiedBy] TEXT COLLATE NOCASE,
    [ModifiedDate] DATETIME,
    PRIMARY KEY ([EquipmentID]),
    CONSTRAINT [FK_Equipments_Categories] FOREIGN KEY ([CategoryID]) REFERENCES [Categories] ([CategoryID]),
    CONSTRAINT [FK_Equipments_EquipmentModels] FOREIGN KEY ([ModelNo]) REFERENCES [EquipmentModels] ([ModelNo]),
    CONSTRAINT [FK_Equipments_Locations] FOREIGN KEY ([LocationID]) REFERENCES [Locations] ([LocationID]),
    CONSTRAINT [FK_Equipments_Owners] FOREIGN KEY ([OwnerID]) REFERENCES [Owners] ([OwnerID]),
    CONSTRAINT [FK_Equipments_Stations] FOREIGN KEY ([StationID]) REFERENCES [Stations] ([StationID]),
    CONSTRAINT [FK_Equipments_Vendors] FOREIGN KEY ([VendorID]) REFERENCES [Vendors] ([VendorID])
);

CREATE TABLE [EquipmentDocuments] (
    [EquipmentID] TEXT NOT NULL COLLATE NOCASE,
    [DocID] INTEGER NOT NULL,
    [CreatedBy] TEXT NOT NULL COLLATE NOCASE,
    [CreatedDate] DATETIME NOT NULL,
    PRIMARY KEY ([EquipmentID], [DocID]),
    CONSTRAINT [FK_EquipmentDocuments_Documents] FOREIGN KEY ([DocID]) REFERENCES [Documents] ([DocID]),
    CONSTRAINT [FK_EquipmentDocuments_Equipments] FOREIGN KEY ([EquipmentID]) REFERENCES [Equipments] ([EquipmentID])
);

CREATE TABLE [EquipmentLocationHistories] (
    [EquipmentID] TEXT NOT NULL COLLATE NOCASE,
    [LocationID] INTEGER NOT NULL,
    [StationID] INTEGER,
    [TransferredBy] TEXT NOT NULL COLLATE NOCASE,
    [TransferredDate] DATETIME NOT NULL,
    PRIMARY KEY ([EquipmentID], [LocationID], [TransferredBy], [TransferredDate]),
    CONSTRAINT [FK_EquipmentLocationHistories_Equipments] FOREIGN KEY ([EquipmentID]) REFERENCES [Equipments] ([EquipmentID]),
    CONSTRAINT [FK_EquipmentLocationHistories_Locations] FOREIGN KEY ([LocationID]) REFERENCES [Locations] ([LocationID]),
    CONSTRAINT [FK_EquipmentLocationHistories_Stations] FOREIGN KEY ([StationID]) REFERENCES [Stations] ([StationID])
);

CREATE TABLE [EquipmentMaintenances] (
    [Maintenance] TEXT NOT NULL COLLATE NOCASE,
    [EquipmentID] TEXT NOT NULL COLLATE NOCASE,
    [TypeID] TEXT NOT NULL COLLATE NOCASE,
    [Description] TEXT NOT NULL COLLATE NOCASE,
    [IsActive] BIT NOT NULL,
    [Remarks] TEXT COLLATE NOCASE,
    [ReminderMessage] TEXT COLLATE NOCASE,
    [LastMaintainDate] DATETIME NOT NULL,
    [NextMaintainDate] DATETIME NOT NULL,
    [CreatedBy] TEXT NOT NULL COLLATE NOCASE,
    [CreatedDate] DATETIME NOT NULL,
    [ModifiedBy] TEXT COLLATE NOCASE,
    [ModifiedDate] DATETIME,
    [DaysToExpire] INTEGER NOT NULL,
    [DaysEarlierToAlert] INTEGER NOT NULL,
    [IsExternal] BIT NOT NULL,
    PRIMARY KEY ([Maintenance], [EquipmentID]),
    CONSTRAINT [FK_EquipmentMaintenances_Equipments] FOREIGN KEY ([EquipmentID]) REFERENCES [Equipments] ([EquipmentID]),
    CONSTRAINT [FK_EquipmentMaintenances_EquipmentMaintenanceTypes] FOREIGN KEY ([TypeID]) REFERENCES [EquipmentMaintenanceTypes] ([TypeID])
);

CREATE TABLE [EquipmentMaintenanceHistories] (
    [Maintenance] TEXT NOT NULL COLLATE NOCASE,
    [EquipmentID] TEXT NOT NULL COLLATE NOCASE,
    [MaintainDate] DATETIME NOT NULL,
    [MaintainBy] TEXT NOT NULL COLLATE NOCASE,
    [VendorID] INTEGER,
    PRIMARY KEY ([Maintenance], [EquipmentID], [MaintainDate]),
    CONSTRAINT [FK_EquipmentMaintenanceHistories_EquipmentMaintenances] FOREIGN KEY ([Maintenance], [EquipmentID]) REFERENCES [EquipmentMaintenances] ([Maintenance], [EquipmentID]),
    CONSTRAINT [FK_EquipmentMaintenanceHistories_Vendors] FOREIGN KEY ([VendorID]) REFERENCES [Vendors] ([VendorID])
);

CREATE TABLE [EquipmentMaintenanceHistoryDocuments] (
    [Maintenance] TEXT NOT NULL COLLATE NOCASE,
    [EquipmentID] TEXT NOT NULL COLLATE NOCASE,
    [MaintainDate] DATETIME NOT NULL,
    [DocID] INTEGER NOT NULL,
    [CreatedBy] TEXT NOT NULL COLLATE NOCASE,
    [CreatedDate] DATETIME NOT NULL,
    PRIMARY KEY ([Maintenance], [EquipmentID], [MaintainDate], [DocID]),
    CONSTRAINT [FK_EquipmentMaintenanceHistoryDocuments_Documents] FOREIGN KEY ([DocID]) REFERENCES [Documents] ([DocID]),
    CONSTRAINT [FK_EquipmentMaintenanceHistoryDocuments_EquipmentMaintenanceHistories] FOREIGN KEY ([Maintenance], [EquipmentID], [MaintainDate]) REFERENCES [EquipmentMaintenanceHistories] ([Maintenance], [EquipmentID], [MaintainDate])
);

CREATE TABLE [EquipmentMaintenanceReminders] (
    [Maintenance] TEXT NOT NULL COLLATE NOCASE,
    [EquipmentID] TEXT NOT NULL COLLATE NOCASE,
    [UserID] TEXT NOT NULL COLLATE NOCASE,
    [CreatedBy] TEXT NOT NULL COLLATE NOCASE,
    [CreatedDate] DATETIME NOT NULL,
    PRIMARY KEY ([Maintenance], [EquipmentID], [UserID]),
    CONSTRAINT [FK_EquipmentMaintenanceReminders_EquipmentMaintenances] FOREIGN KEY ([Maintenance], [EquipmentID]) REFERENCES [EquipmentMaintenances] ([Maintenance], [EquipmentID]),
    CONSTRAINT [FK_EquipmentMaintenanceReminders_ReminderUsers] FOREIGN KEY ([UserID]) REFERENCES [ReminderUsers] ([UserID])
);

CREATE TABLE [EquipmentModelDocuments] (
    [ModelNo] TEXT NOT NULL COLLATE NOCASE,
    [DocID] INTEGER NOT NULL,
    [CreatedBy] TEXT NOT NULL COLLATE NOCASE,
    [CreatedDate] DATETIME NOT NULL,
    PRIMARY KEY ([ModelNo], [DocID]),
    CONSTRAINT [FK_EquipmentModelDocuments_Documents] FOREIGN KEY ([DocID]) REFERENCES [Documents] ([DocID]),
    CONSTRAINT [FK_EquipmentModelDocuments_EquipmentModels] FOREIGN KEY ([ModelNo]) REFERENCES [EquipmentModels] ([ModelNo])
);
