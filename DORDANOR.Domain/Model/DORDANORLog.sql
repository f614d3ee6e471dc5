-- Schema of the change-log database (connection DbLogger) on SQLite: a file of its own, because
-- the log row is written while the equipment database's SaveChanges transaction is still open.
-- Create it with: sqlite3 DORDANORLog.db < DORDANORLog.sql

CREATE TABLE [ChangeLogs] (
    [LogID] INTEGER PRIMARY KEY AUTOINCREMENT,
    [TableName] TEXT NOT NULL COLLATE NOCASE,
    [ChangeDate] DATETIME NOT NULL,
    [ChangeType] TEXT NOT NULL COLLATE NOCASE,
    [Changes] TEXT NOT NULL COLLATE NOCASE,
    [ChangedBy] TEXT COLLATE NOCASE
);
