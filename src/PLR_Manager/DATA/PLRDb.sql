-- The library's database: articles filed by category and subcategory, and the licence flag.
-- Text compares without case, as in Jet.
CREATE TABLE Category (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    Category TEXT COLLATE NOCASE
);

CREATE TABLE SubCategory (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    Category TEXT COLLATE NOCASE,
    SubCategory TEXT COLLATE NOCASE
);

CREATE TABLE Articles (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    Category TEXT COLLATE NOCASE,
    SubCategory TEXT COLLATE NOCASE,
    Title TEXT COLLATE NOCASE,
    Description TEXT COLLATE NOCASE,
    LastModifiedDate TEXT
);

CREATE TABLE License (
    SoftwareUnlockFlag BOOLEAN
);

INSERT INTO License (SoftwareUnlockFlag) VALUES (0);
INSERT INTO Category (Category) VALUES ('All');
