-- =====================================================================================
-- Repository.sql - the SydeVel metadata repository: schema and seed rows (SQLite).
--
-- One plain script for BrareRo (new repository) and the tests: CREATE TABLE, CREATE VIEW,
-- CREATE INDEX and INSERT only. No triggers, no PRAGMA, no transaction statements, and no
-- semicolon inside a literal or a comment, so it can also be split on semicolons.
-- Run:  sqlite3 <Data Source>/<Initial Catalog>.db < Repository.sql
--
-- Written from the SQL text and the DataRow reads in the code (SydeVel API, DataAccess,
-- Security, MetadataRepository, RulesEngine, ScanEngine, MetaModel/Data/ModelHydration.cs,
-- and ConnectionManager, the Studio, CallaRia, QuavoDexService and the adapters, which reach the repository through SydeVel).
--
-- Conventions
--  * Keys: the code hands out every key itself, from the one row of Serogates (history rows
--    from SnapshotSerogates), and writes it explicitly. Those key columns are
--    INTEGER PRIMARY KEY. Tables whose first column is a key that repeats (ObjectsCache,
--    MetadataObjectsMart, Recycle) have no primary key.
--  * Text, dates and flags are TEXT. Dates are written as DateTime.ToString() text and
--    compared as text. Flags (Deleted, CheckedOut, HasParent, catalog options, ...) are
--    written and compared as '0'/'1'. TEXT affinity also stores the few unquoted writes
--    (HasParent=1, Rescan=1, the hierarchy Deleted 0) as '1'/'0', and makes Deleted =0
--    (LineageEngine) match '0'.
--  * Counters, enums and ids are INTEGER. Quoted writes ('3', '11') are stored as numbers.
--  * Flags default to '0': the hydrators read a NULL flag through DBToInt32 as -1, which
--    Convert.ToBoolean turns into true (a NULL CheckedOut would show every object as
--    checked out, and a NULL LineageCategory.Deleted throws in DBToBool).
--  * MetadataSourceName / MetadataCatalogName: every INSERT and UPDATE writes MetadataSource
--    and MetadataCatalog, while some reads and deletes filter on the ...Name spelling
--    (Repository.Remove*, GetFileScan*, UpdateILScanFlag, GetDistinctObjectTypeIds,
--    DataAccessLayer.FetchDataSource(name)/FetchCatalog/FetchMartSnapshotObjects). The ...Name
--    columns are generated columns that repeat the written ones, so both spellings work.
--    DomainMap.DomainId and DomainMap.ParentID (read by the ILDomainMap hydrator) are
--    generated the same way from DomainMapId and ParentCategoryID.
--  * Positional INSERTs (no column list) exist for Rules, AdapterConfigMap,
--    AdapterParameters and ScanErrorHistory: their column order below is the order the code
--    writes. Generated columns are left out of a positional INSERT by SQLite.
-- =====================================================================================


-- ------------------------------------------------------------------ key generators ----

-- Exactly one row. GetNextKey returns NextSerogate and stores NextSerogate+1
-- (WHERE NextSerogate = old value). GetNextKeysBatch stores the new value the same way.
-- GetRepositoryVersionInfo / ConnectionManager / CallaRia read ReposVersion, ReposBuild.
CREATE TABLE Serogates (
    NextSerogate    INTEGER NOT NULL,
    ReposVersion    TEXT,
    ReposBuild      TEXT
);

-- Exactly one row. GetNextSnapshotKey, keys of MetadataOrganicHistory.
-- (The code also spells it SnapShotSerogates. SQLite names are case-insensitive.)
CREATE TABLE SnapshotSerogates (
    NextSerogate    INTEGER NOT NULL
);

-- Pool of returned keys (GetRecycledKeys, SaveKeysToRecycle).
CREATE TABLE Recycle (
    RecycleThis     INTEGER NOT NULL,
    Locked          TEXT,                   -- '1' claimed, '0' or NULL free
    GUID            TEXT                    -- claim token
);


-- ------------------------------------------------------------ sources and catalogs ----

CREATE TABLE MetadataSources (
    Serogate            INTEGER PRIMARY KEY,
    MetadataSource      TEXT NOT NULL,      -- the name, looked up by name
    VersionInfo         TEXT,
    ExtendedInfo        TEXT,
    Description         TEXT,
    Comments            TEXT,
    LastUpdated         TEXT,
    ChangedBy           TEXT,
    Deleted             TEXT NOT NULL DEFAULT '0',
    GUID                TEXT,
    MetadataSourceName  TEXT GENERATED ALWAYS AS (MetadataSource) VIRTUAL
);

CREATE TABLE MetadataCatalogs (
    Serogate                    INTEGER PRIMARY KEY,
    MetadataSource              TEXT NOT NULL,      -- MetadataSources.MetadataSource (by name)
    MetadataCatalog             TEXT NOT NULL,      -- the catalog name
    Description                 TEXT,
    Comments                    TEXT,
    Provider                    TEXT,
    VersionInfo                 TEXT,
    Category                    TEXT,
    Rescan                      TEXT DEFAULT '0',
    Recursive                   TEXT DEFAULT '0',
    CheckForDeletions           TEXT DEFAULT '0',
    RequireApproval             TEXT DEFAULT '0',
    AutoApprove                 TEXT DEFAULT '0',
    UseThesaurus                TEXT DEFAULT '0',
    PurgeOrgDeleted             TEXT DEFAULT '0',
    PurgeChanges                TEXT DEFAULT '0',
    InferTaxonomy               TEXT DEFAULT '0',   -- Catalog.AllowRepeatingTypesinTaxonomy
    IsStronglyDefinedTaxonomy   TEXT DEFAULT '0',
    ChangeRetention             INTEGER,            -- below 0 is read as 30
    CatalogSteward              TEXT,
    Telephone                   TEXT,
    Email                       TEXT,
    szKey                       TEXT,               -- Encryption.EncryptProperty(key, "66")
    LastUpdated                 TEXT,
    ChangedBy                   TEXT,
    Deleted                     TEXT NOT NULL DEFAULT '0',
    ObjectType                  INTEGER NOT NULL DEFAULT 0,  -- ObjectTypes.ObjectTypeId (Convert.ToInt32, no NULL)
    DefaultPublicationMode      INTEGER,            -- PublicationMode enum, written quoted
    PublicationMode             INTEGER,
    GUID                        TEXT,
    ParentMetadataSourceGUID    TEXT,               -- MetadataSources.GUID
    MetadataSourceName          TEXT GENERATED ALWAYS AS (MetadataSource) VIRTUAL,
    MetadataCatalogName         TEXT GENERATED ALWAYS AS (MetadataCatalog) VIRTUAL
);


-- ------------------------------------------------------------------- metamodel --------

CREATE TABLE ObjectTypes (
    Serogate            INTEGER PRIMARY KEY,    -- ObjectType.OrganicKey
    ObjectTypeId        INTEGER NOT NULL,       -- ObjectType.ID, used everywhere else. New = MAX+1
    ObjectType          TEXT NOT NULL,          -- the type name, looked up by name
    HasParent           TEXT NOT NULL DEFAULT '0',   -- Convert.ToInt32, no NULL
    HasChildren         TEXT NOT NULL DEFAULT '0',
    MetadataDescription TEXT,
    Deleted             TEXT NOT NULL DEFAULT '0',
    LastUpdated         TEXT,
    ChangedBy           TEXT,
    GUID                TEXT,
    Icon                TEXT                    -- read only (ObjectType.IconID)
);

-- Which child types a type allows.
CREATE TABLE ObjectTypesHierarchy (
    Serogate        INTEGER PRIMARY KEY,
    ParentId        INTEGER NOT NULL,       -- ObjectTypes.ObjectTypeId of the parent type
    ObjectTypeId    INTEGER NOT NULL,       -- ObjectTypes.ObjectTypeId of the child type
    Deleted         TEXT NOT NULL DEFAULT '0',
    ParentGUID      TEXT                    -- GUID of the parent type
);

-- Custom property definitions of an object type.
CREATE TABLE ObjectTypeProperties (
    Serogate                    INTEGER PRIMARY KEY,
    ParentObjectType            INTEGER NOT NULL,   -- ObjectTypes.ObjectTypeId
    PropertyName                TEXT NOT NULL,
    PropertyRequired            TEXT DEFAULT '0',
    ValidValues                 TEXT,               -- values joined by the code (semicolon separator)
    Deleted                     TEXT NOT NULL DEFAULT '0',
    MetadataPropertyDescription TEXT,
    InputMask                   TEXT,
    CustomPropertyType          INTEGER,            -- CustomPropertyTypes enum
    DomainMappingType           INTEGER,            -- DomainMappingTypes enum
    GUID                        TEXT,
    Ordinal                     INTEGER,
    Disabled                    INTEGER,            -- 0/1 written unquoted
    ReadOnly                    INTEGER,
    DefaultValue                TEXT,
    ValueRequired               INTEGER,
    ParentGUID                  TEXT                -- GUID of the object type
);

-- Rules of an object type. Positional INSERT (RulesManager.SaveRules): keep the order.
-- GetAllTypeRules reads row[1] (ParentTypeId) and row[4] (RuleSetEncoded).
CREATE TABLE Rules (
    RuleId          INTEGER PRIMARY KEY,
    ParentTypeId    INTEGER NOT NULL,       -- ObjectTypes.ObjectTypeId
    RuleName        TEXT,
    RuleDescription TEXT,
    RuleSetEncoded  TEXT,                   -- hex of the TripleDES-encrypted RuleSet XAML
    Deleted         TEXT NOT NULL DEFAULT '0',
    ParentTypeGUID  TEXT
);


-- ------------------------------------------------------------- metadata objects -------

CREATE TABLE MetadataOrganicObjects (
    Serogate            INTEGER PRIMARY KEY,
    MetadataSource      TEXT,
    MetadataCatalog     TEXT,
    ObjectName          TEXT,
    Description         TEXT,
    Comments            TEXT,
    Parent              TEXT,               -- parent name (the catalog name for root objects)
    ObjectType          INTEGER,            -- ObjectTypes.ObjectTypeId
    ObjectTypeName      TEXT,
    LastUpdated         TEXT,
    ChangedBy           TEXT,
    CheckedOut          TEXT NOT NULL DEFAULT '0',   -- not written by Repository.UpdateObject
    Deleted             TEXT NOT NULL DEFAULT '0',
    ParentId            INTEGER,            -- Serogate of the parent object, 0 none
    GUID                TEXT,
    ParentGUID          TEXT,               -- the object INSERT writes ' ' + guid
    Checksum            TEXT,               -- bulk loader delta key
    MetadataSourceName  TEXT GENERATED ALWAYS AS (MetadataSource) VIRTUAL,
    MetadataCatalogName TEXT GENERATED ALWAYS AS (MetadataCatalog) VIRTUAL
);
CREATE INDEX IX_MetadataOrganicObjects_Catalog  ON MetadataOrganicObjects (MetadataSource, MetadataCatalog);
CREATE INDEX IX_MetadataOrganicObjects_ParentId ON MetadataOrganicObjects (ParentId);
CREATE INDEX IX_MetadataOrganicObjects_GUID     ON MetadataOrganicObjects (GUID);

-- Property rows. PropertyName 'Metadata-Body' holds the body. A value longer than
-- PropertyStorageChunkSize is stored as 'Long Text Data' plus rows in MetadataParts.
-- Mapping rows (PropertyType 2 and 3) hold the Serogate of the other object as text.
CREATE TABLE MetadataProperties (
    Serogate        INTEGER PRIMARY KEY,
    ParentObject    INTEGER NOT NULL,       -- MetadataOrganicObjects.Serogate
    PropertyName    TEXT,
    PropertyValue   TEXT,
    PropertyType    INTEGER,                -- PropertyTypes enum, also compared quoted
    ChangedBy       TEXT,
    LastUpdated     TEXT,
    GUID            TEXT,
    ParentGUID      TEXT,
    Deleted         TEXT NOT NULL DEFAULT '0',
    Checksum        TEXT,                   -- written as CheckSum and as Checksum
    ValueChecksum   TEXT
);
CREATE INDEX IX_MetadataProperties_ParentObject ON MetadataProperties (ParentObject);

-- Chunks of long property values, joined in PartSequence order.
CREATE TABLE MetadataParts (
    Serogate        INTEGER PRIMARY KEY,
    ParentProperty  INTEGER NOT NULL,       -- MetadataProperties.Serogate
    PartSequence    INTEGER NOT NULL,       -- also compared quoted
    MetadataPart    TEXT,
    GUID            TEXT,
    ParentGUID      TEXT
);
CREATE INDEX IX_MetadataParts_ParentProperty ON MetadataParts (ParentProperty);

-- Change history (Repository.SubmitChangeObject). Keys from SnapshotSerogates.
-- One 'ORGANIC_OBJECT' row (PropertyType 0, PropertyName 'BaseObject') per change set,
-- plus one row per property. IndexKey is the Serogate of the change set's object row.
CREATE TABLE MetadataOrganicHistory (
    Serogate            INTEGER PRIMARY KEY,
    MetadataCatalog     TEXT,
    MetadataSource      TEXT,
    ObjectName          TEXT,
    Description         TEXT,
    Comments            TEXT,
    Parent              TEXT,
    ObjectType          INTEGER,
    ObjectTypeName      TEXT,
    ObjectLastUpdated   TEXT,
    ObjectChangedBy     TEXT,
    ParentID            INTEGER,
    GUID                TEXT,
    PropertyType        INTEGER,
    PropertyTypeName    TEXT,
    PropertyValue       TEXT,
    PropertyName        TEXT,
    PropertyKey         INTEGER,            -- MetadataProperties.Serogate, 0 on the object row
    IndexKey            INTEGER,
    ChangeComments      TEXT,
    OrganicKey          INTEGER,            -- MetadataOrganicObjects.Serogate
    Deleted             TEXT NOT NULL DEFAULT '0',
    New                 TEXT DEFAULT '0',
    Changed             TEXT DEFAULT '0',
    RowGUID             TEXT,               -- SHA-1 hex
    szCheckSum          TEXT,               -- SHA-1 hex
    TimeStamp           TEXT,               -- compared as text (FetchHistoryObject)
    CMStatus            INTEGER,            -- ChangeInfo.ChangeStatus
    ApprovedBy          TEXT,               -- read only
    -- Never written. Read only by SearchEngine.SQLSearch(ChangeHistory) through
    -- HydrateLite, which needs these three names, and by GetOrganicHistoryObject through
    -- Hydrate, which also needs CheckedOut.
    ParentGUID          TEXT,
    LastUpdated         TEXT,
    ChangedBy           TEXT,
    CheckedOut          TEXT NOT NULL DEFAULT '0'
);
CREATE INDEX IX_MetadataOrganicHistory_OrganicKey ON MetadataOrganicHistory (OrganicKey);

-- Snapshot mart: read and deleted by the code, filled by nothing in it.
CREATE TABLE MetadataObjectsMart (
    Serogate            INTEGER NOT NULL,   -- object key, repeats once per snapshot
    MetadataSource      TEXT,
    MetadataCatalog     TEXT,
    ObjectName          TEXT,
    Description         TEXT,
    Comments            TEXT,
    Parent              TEXT,
    ParentId            INTEGER,
    ObjectType          INTEGER,
    ObjectTypeName      TEXT,
    GUID                TEXT,
    ParentGUID          TEXT,               -- read by HydrateLite (SearchEngine.SQLSearch)
    CheckedOut          TEXT NOT NULL DEFAULT '0',
    LastUpdated         TEXT,
    ChangedBy           TEXT,
    Deleted             TEXT NOT NULL DEFAULT '0',
    Snapshot            TEXT,               -- snapshot time as text
    Changed             TEXT DEFAULT '0',
    New                 TEXT DEFAULT '0',
    MetadataSourceName  TEXT GENERATED ALWAYS AS (MetadataSource) VIRTUAL,
    MetadataCatalogName TEXT GENERATED ALWAYS AS (MetadataCatalog) VIRTUAL
);

-- Data dictionary (glossary).
CREATE TABLE MetadataDictionary (
    Serogate            INTEGER PRIMARY KEY,
    ObjectName          TEXT,
    ShortDescription    TEXT,
    Comments            TEXT,
    Parent              TEXT,               -- only in a WHERE (GetDataDictionaryObject)
    ObjectType          INTEGER             -- only in a WHERE, compared quoted
);

-- Staging table of the bulk loader, rows keyed by the run GUID (GUID column).
CREATE TABLE ObjectsCache (
    Serogate            INTEGER,            -- object key, new or existing
    MetadataCatalog     TEXT,
    MetadataSource      TEXT,
    ObjectName          TEXT,
    Description         TEXT,
    Comments            TEXT,
    Parent              TEXT,
    ObjectType          INTEGER,
    ObjectTypeName      TEXT,
    ChangedBy           TEXT,
    LastUpdated         TEXT,
    CheckedOut          TEXT DEFAULT '0',
    Deleted             TEXT DEFAULT '0',
    Properties          TEXT,               -- 'NEW' or 'DUPLICATE'
    TimeStamp           TEXT,
    GUID                TEXT,               -- run id
    ParentId            INTEGER,
    ObjectGUID          TEXT,
    ObjectParentGUID    TEXT,
    ElementId           TEXT,
    ParentElementId     TEXT,
    Checksum            TEXT
);
CREATE INDEX IX_ObjectsCache_GUID ON ObjectsCache (GUID);


-- ------------------------------------------------------- taxonomy and categories ------

CREATE TABLE Categories (
    CategoryId          INTEGER PRIMARY KEY,
    CategoryName        TEXT,
    Description         TEXT,
    Comments            TEXT,
    ParentCategoryId    INTEGER NOT NULL DEFAULT 0,  -- 0 = root
    CategoryType        INTEGER,            -- DomainMappingTypes enum
    LastUpdated         TEXT,
    ChangedBy           TEXT,
    Deleted             TEXT NOT NULL DEFAULT '0',
    GUID                TEXT,
    ParentGUID          TEXT
);

-- Item to category links.
CREATE TABLE DomainMap (
    DomainMapId         INTEGER PRIMARY KEY,
    DomainName          TEXT,               -- category name
    ItemType            INTEGER,            -- DomainMappingTypes enum
    ItemId              INTEGER,
    LastUpdated         TEXT,
    ChangedBy           TEXT,
    Deleted             TEXT NOT NULL DEFAULT '0',
    ParentCategoryID    INTEGER,            -- Categories.CategoryId
    ParentGUID          TEXT,
    DomainGUID          TEXT,
    DomainId            INTEGER GENERATED ALWAYS AS (DomainMapId) VIRTUAL,
    ParentID            INTEGER GENERATED ALWAYS AS (ParentCategoryID) VIRTUAL
);
CREATE INDEX IX_DomainMap_ItemId ON DomainMap (ItemId);

CREATE TABLE LineageCategory (
    Serogate                            INTEGER PRIMARY KEY,
    LineageCategory                     TEXT,
    LineageCategoryMetadataDescription  TEXT,
    ChangedBy                           TEXT,
    LastUpdated                         TEXT,
    Deleted                             TEXT NOT NULL DEFAULT '0',
    GUID                                TEXT,
    Checksum                            TEXT,       -- read only
    ParentLineageMapId                  INTEGER     -- filter only
);

-- Vocabulary terms. Read only for the code (no row is written by it).
CREATE TABLE MetadataVocabulary (
    Serogate            INTEGER PRIMARY KEY,
    VocabularyTerm      TEXT,
    UserDefinedCategory TEXT,
    DomainMappingType   INTEGER,
    Description         TEXT,
    GUID                TEXT
);

CREATE TABLE VocabularyAssign (
    MapId               INTEGER PRIMARY KEY,
    DomainMappingType   INTEGER,
    VocabularyId        INTEGER,            -- MetadataVocabulary.Serogate
    ItemId              INTEGER,
    LastUpdated         TEXT,
    ChangedBy           TEXT,
    Deleted             TEXT NOT NULL DEFAULT '0'
);


-- ------------------------------------------------------------------- scanning ---------

-- Scan paths of a catalog.
CREATE TABLE OrganicUrls (
    Serogate            INTEGER PRIMARY KEY,
    MetadataSource      TEXT,
    MetadataCatalog     TEXT,
    URL                 TEXT,
    MetadataSourceName  TEXT GENERATED ALWAYS AS (MetadataSource) VIRTUAL,
    MetadataCatalogName TEXT GENERATED ALWAYS AS (MetadataCatalog) VIRTUAL
);

-- Scan extensions of a catalog.
CREATE TABLE OrganicFileTypes (
    Serogate            INTEGER PRIMARY KEY,
    MetadataSource      TEXT,
    MetadataCatalog     TEXT,
    FileType            TEXT,
    MetadataSourceName  TEXT GENERATED ALWAYS AS (MetadataSource) VIRTUAL,
    MetadataCatalogName TEXT GENERATED ALWAYS AS (MetadataCatalog) VIRTUAL
);

-- File scan profiles, one row per extension.
CREATE TABLE OrganicFileTypesProfile (
    Serogate            INTEGER PRIMARY KEY,
    FileType            TEXT,
    ProfileName         TEXT
);

-- Adapters registered on a machine. The first column is read as the key (Rows[0][0]).
CREATE TABLE Scanners (
    Serogate            INTEGER PRIMARY KEY,
    ScannerType         TEXT,
    ScannerDescription  TEXT,
    ScannerVersion      TEXT,
    EngineBuildVersion  TEXT,
    ProgID              TEXT,
    Checksum            TEXT,
    ScannerClass        TEXT,
    MachineName         TEXT,
    WizardTab           INTEGER,            -- 1 written unquoted, compared as '1'
    Assembly            TEXT,
    AssemblyPath        TEXT,
    ScannerIcon         TEXT                -- read only
);

-- Positional INSERT: (key, catalog, adapter). ExecuteScalar(SELECT *) reads column 0.
CREATE TABLE AdapterConfigMap (
    AdapterConfigMapId  INTEGER PRIMARY KEY,
    CatalogId           INTEGER NOT NULL,   -- MetadataCatalogs.Serogate
    AdapterScannerId    INTEGER NOT NULL    -- Scanners.Serogate
);

-- Positional INSERT: (key, map, name, value). Read as dr[2] and dr[3].
-- Only AdapterConfigMapId is named in the code, the other names are this script's.
CREATE TABLE AdapterParameters (
    AdapterParameterId  INTEGER PRIMARY KEY,
    AdapterConfigMapId  INTEGER NOT NULL,   -- AdapterConfigMap.AdapterConfigMapId
    ParameterName       TEXT,               -- SZ_PATH, SZ_FILETYPE, BOOL_RECURSIVE or custom
    ParameterValue      TEXT
);

CREATE TABLE ScanJobs (
    Serogate            INTEGER PRIMARY KEY,
    ChangesCount        INTEGER,
    ObjectScannedCount  INTEGER,
    NewObjectsCount     INTEGER,
    DeletedObjectsCount INTEGER,
    ScanningTotalTime   TEXT,               -- hh:mm:ss
    TotalErrorsCount    INTEGER,            -- written quoted
    BatchDateTime       TEXT,
    SnapshotTaken       TEXT,
    SnapshotSequence    INTEGER,
    SnapshotObjects     INTEGER,
    MachineName         TEXT,
    UserName            TEXT,
    TotalWarningsCount  INTEGER,
    PercentDone         INTEGER,
    Status              TEXT                -- Started, Started-Remote, Running, ...
);

CREATE TABLE ScanningHistory (
    Serogate            INTEGER PRIMARY KEY,
    MetadataSource      TEXT,
    MetadataCatalog     TEXT,
    ScannerType         TEXT,
    ScanTimeStamp       TEXT,
    ScanStatus          TEXT,
    ScanObjectCount     INTEGER,            -- written quoted
    ScanElapsedTime     TEXT,               -- hh:mm:ss
    ScanErrorsCount     INTEGER,
    ScanType            TEXT,
    ScanOwner           TEXT,
    ScanMachineName     TEXT,
    ParentAutoScanJob   INTEGER,            -- ScanJobs.Serogate
    ScanWarningsCount   INTEGER,
    PercentDone         INTEGER
);

-- Positional INSERT: (key, history row, number, message, source, time).
-- Only ParentScan is named in the code, the other names are this script's.
CREATE TABLE ScanErrorHistory (
    Serogate            INTEGER PRIMARY KEY,
    ParentScan          INTEGER NOT NULL,   -- ScanningHistory.Serogate
    ErrorNumber         INTEGER,
    ErrorMessage        TEXT,               -- cut to 255 by the code
    ErrorSource         TEXT,               -- cut to 50 by the code
    ErrorTimeStamp      TEXT
);


-- ------------------------------------------------ machine features and security -------

-- One row per machine (SelfRegister). Flags are inverted: '1' turns a feature off.
CREATE TABLE RemoteFeature (
    Serogate            INTEGER PRIMARY KEY,    -- used as the machine id
    MachineName         TEXT NOT NULL,
    AutoScanner         TEXT DEFAULT '0',
    DataDictionary      TEXT DEFAULT '0',
    LaunchScan          TEXT DEFAULT '0',
    ManualScan          TEXT DEFAULT '0',
    ObjectModeler       TEXT DEFAULT '0',
    CreateSubjectArea   TEXT DEFAULT '0',
    CreateCatalogs      TEXT DEFAULT '0'
);

-- Per-catalog overrides for a machine (1 = allowed). Read only for the code.
CREATE TABLE CatalogMachineRoles (
    MachineGuid         INTEGER NOT NULL,   -- RemoteFeature.Serogate
    CatalogGuid         INTEGER NOT NULL,   -- MetadataCatalogs.Serogate
    Rescan              INTEGER,
    Modeling            INTEGER,
    DenyAll             INTEGER,
    ModifyAll           INTEGER
);

-- Logins. DataLayer.CheckUserNameAndPassword: Upper(UserName)=? and Password=?
-- (plain text, as Dal.UpdateLogin stores it. 'NT' marks a Windows login.)
CREATE TABLE Users (
    UserId              INTEGER PRIMARY KEY,
    UserName            TEXT NOT NULL,
    Password            TEXT,
    FirstName           TEXT,
    LastName            TEXT,
    ExtendedInfo        TEXT,
    UserType            INTEGER             -- LoginType: 0 Windows, 1 SydeVel
);

-- Roles. RoleType: 0 application role, 1 catalog role.
CREATE TABLE SecurityGroups (
    SecurityGroupID     INTEGER PRIMARY KEY,
    Name                TEXT NOT NULL,
    DisplayName         TEXT,
    RoleType            INTEGER NOT NULL DEFAULT 0
);

CREATE TABLE SecurityGroupAssigns (
    AssignId            INTEGER PRIMARY KEY,
    UserId              INTEGER NOT NULL,   -- Users.UserId
    SecurityGroupId     INTEGER NOT NULL    -- SecurityGroups.SecurityGroupID
);

-- Rights. SecurityRightType: 0 application, 1 catalog (RightType enum).
-- No code writes this table: its rows are seeded below.
CREATE TABLE SecurityRight (
    SecurityRightID             INTEGER PRIMARY KEY,
    SecurityRight               TEXT NOT NULL,
    SecurityRightDescription    TEXT,
    SecurityRightType           INTEGER NOT NULL DEFAULT 0
);

CREATE TABLE SecurityRightAssign (
    AssignId            INTEGER PRIMARY KEY,
    SecurityGroupID     INTEGER NOT NULL,   -- SecurityGroups.SecurityGroupID
    SecurityRightID     INTEGER NOT NULL    -- SecurityRight.SecurityRightID
);

CREATE TABLE UserCatalogAssign (
    CatalogUserAssignId INTEGER PRIMARY KEY,
    CatalogId           INTEGER NOT NULL,   -- MetadataCatalogs.Serogate
    UserId              INTEGER NOT NULL    -- Users.UserId
);


-- ----------------------------------------------------------------------- views --------

-- Object x property x part, for keyword search (Repository.GetObjectsByKeywordSearch,
-- SearchEngine.KeywordSearch/CatalogSearch) and DataAccessLayer.CustomPropertyInUse.
-- Location has no source in the code and is NULL.
CREATE VIEW MetadataMasterView AS
SELECT  o.Serogate          AS Serogate,
        o.ObjectName        AS ObjectName,
        o.MetadataSource    AS MetadataSource,
        o.MetadataCatalog   AS MetadataCatalog,
        o.MetadataSource    AS MetadataSourceName,
        o.MetadataCatalog   AS MetadataCatalogName,
        o.ObjectType        AS ObjectType,
        o.ObjectType        AS ObjectTypeId,
        o.ObjectTypeName    AS ObjectTypeName,
        o.Description       AS Description,
        o.Comments          AS Comments,
        o.Parent            AS Parent,
        o.ParentId          AS ParentId,
        o.GUID              AS GUID,
        o.ParentGUID        AS ParentGUID,
        o.LastUpdated       AS LastUpdated,
        o.ChangedBy         AS ChangedBy,
        o.Deleted           AS ObjectDeleted,
        p.PropertyName      AS PropertyName,
        p.PropertyValue     AS PropertyValue,
        m.MetadataPart      AS MetadataPart,
        CAST(NULL AS TEXT)  AS Location
FROM MetadataOrganicObjects o
LEFT OUTER JOIN MetadataProperties p ON p.ParentObject = o.Serogate
LEFT OUTER JOIN MetadataParts m ON m.ParentProperty = p.Serogate;

-- Search over the snapshot mart (SearchEngine.MetaMartSQLSearch). The mart holds no
-- property, part, location or checksum data: those columns are NULL.
CREATE VIEW MetadataMartMasterView AS
SELECT  s.Serogate              AS Serogate,
        s.MetadataCatalog       AS MetadataCatalogName,
        s.MetadataSource        AS MetadataSourceName,
        s.ObjectName            AS ObjectName,
        s.ObjectType            AS ObjectType,
        s.Parent                AS Parent,
        s.Description           AS Description,
        s.Comments              AS Comments,
        CAST(NULL AS TEXT)      AS Location,
        s.Changed               AS Changed,
        s.New                   AS New,
        s.Snapshot              AS Snapshot,
        CAST(NULL AS TEXT)      AS szBCRC,
        CAST(NULL AS TEXT)      AS szPCRC,
        CAST(NULL AS TEXT)      AS PropertyValue,
        CAST(NULL AS TEXT)      AS MetadataPart,
        s.MetadataCatalog       AS MetadataCatalog,
        s.MetadataSource        AS MetadataSource,
        s.ObjectTypeName        AS ObjectTypeName,
        s.ParentId              AS ParentId,
        s.GUID                  AS GUID,
        s.CheckedOut            AS CheckedOut,
        s.LastUpdated           AS LastUpdated,
        s.ChangedBy             AS ChangedBy,
        s.Deleted               AS Deleted
FROM MetadataObjectsMart s;


-- =================================================================== seed rows ========
-- Seed keys are below 1000, the key generator starts at 1000.

-- Key generator and repository version (CallaRia's RepositoryVersion setting and
-- BrareRo's title say 5.0.1.3).
INSERT INTO Serogates (NextSerogate, ReposVersion, ReposBuild) VALUES (1000, '5.0.1.3', '3');

-- History key generator.
INSERT INTO SnapshotSerogates (NextSerogate) VALUES (1);

-- Built-in login 'admin' (the Studio refuses to delete a login of that name). A SydeVel
-- login (UserType 1) with the plain-text password 'admin'.
INSERT INTO Users (UserId, UserName, Password, FirstName, LastName, ExtendedInfo, UserType)
    VALUES (1, 'admin', 'admin', 'SydeVel', 'Administrator', '', 1);

-- Application roles (RoleType 0), names as in Security/Security.cs ApplicationRoles. The Studio
-- checks group 31 (Browser) for every new login, the built-in groups and rights keep ids below
-- 100, and right 1 (Login Permissions) is always granted.
-- 'Securty Administrator' is spelt as in the code.
INSERT INTO SecurityGroups (SecurityGroupID, Name, DisplayName, RoleType) VALUES (1, 'Administrator', 'Administrator', 0);
INSERT INTO SecurityGroups (SecurityGroupID, Name, DisplayName, RoleType) VALUES (31, 'Browser', 'Browser', 0);
INSERT INTO SecurityGroups (SecurityGroupID, Name, DisplayName, RoleType) VALUES (2, 'Contributor', 'Contributor', 0);
INSERT INTO SecurityGroups (SecurityGroupID, Name, DisplayName, RoleType) VALUES (3, 'Data Steward', 'Data Steward', 0);
INSERT INTO SecurityGroups (SecurityGroupID, Name, DisplayName, RoleType) VALUES (14, 'Login', 'Login', 0);
INSERT INTO SecurityGroups (SecurityGroupID, Name, DisplayName, RoleType) VALUES (4, 'Securty Administrator', 'Security Administrator', 0);
INSERT INTO SecurityGroups (SecurityGroupID, Name, DisplayName, RoleType) VALUES (5, 'Taxonomist', 'Taxonomist', 0);

-- Catalog roles (RoleType 1), names as in Security/Security.cs CatalogRoles.
INSERT INTO SecurityGroups (SecurityGroupID, Name, DisplayName, RoleType) VALUES (20, 'Catalog Steward', 'Catalog Steward', 1);
INSERT INTO SecurityGroups (SecurityGroupID, Name, DisplayName, RoleType) VALUES (21, 'Catalog Reader', 'Catalog Reader', 1);
INSERT INTO SecurityGroups (SecurityGroupID, Name, DisplayName, RoleType) VALUES (22, 'Catalog Writer', 'Catalog Writer', 1);
INSERT INTO SecurityGroups (SecurityGroupID, Name, DisplayName, RoleType) VALUES (23, 'Catalog Taxonomist', 'Catalog Taxonomist', 1);
INSERT INTO SecurityGroups (SecurityGroupID, Name, DisplayName, RoleType) VALUES (24, 'Catalog Contributor', 'Catalog Contributor', 1);

-- Application rights (SecurityRightType 0), names as in ApplicationPermission.
INSERT INTO SecurityRight (SecurityRightID, SecurityRight, SecurityRightDescription, SecurityRightType) VALUES (1, 'Login Permissions', 'Log in to the repository', 0);
INSERT INTO SecurityRight (SecurityRightID, SecurityRight, SecurityRightDescription, SecurityRightType) VALUES (2, 'Metadata Scanning', 'Run metadata scans', 0);
INSERT INTO SecurityRight (SecurityRightID, SecurityRight, SecurityRightDescription, SecurityRightType) VALUES (3, 'Metamodel Designer', 'Change the metamodel', 0);
INSERT INTO SecurityRight (SecurityRightID, SecurityRight, SecurityRightDescription, SecurityRightType) VALUES (4, 'Modify All Read and Write', 'Read and write all metadata', 0);
INSERT INTO SecurityRight (SecurityRightID, SecurityRight, SecurityRightDescription, SecurityRightType) VALUES (5, 'Auto Rescan', 'Schedule and run automatic rescans', 0);
INSERT INTO SecurityRight (SecurityRightID, SecurityRight, SecurityRightDescription, SecurityRightType) VALUES (6, 'Data Dictionary', 'Edit the data dictionary', 0);
INSERT INTO SecurityRight (SecurityRightID, SecurityRight, SecurityRightDescription, SecurityRightType) VALUES (7, 'Create Modify Catalogs', 'Create and modify catalogs', 0);
INSERT INTO SecurityRight (SecurityRightID, SecurityRight, SecurityRightDescription, SecurityRightType) VALUES (8, 'Create Modify Subject Area', 'Create and modify subject areas', 0);
INSERT INTO SecurityRight (SecurityRightID, SecurityRight, SecurityRightDescription, SecurityRightType) VALUES (9, 'Configuration Changes', 'Change the configuration', 0);
INSERT INTO SecurityRight (SecurityRightID, SecurityRight, SecurityRightDescription, SecurityRightType) VALUES (10, 'Security Management', 'Manage logins, roles and rights', 0);
INSERT INTO SecurityRight (SecurityRightID, SecurityRight, SecurityRightDescription, SecurityRightType) VALUES (11, 'Domain Changes', 'Change domains and categories', 0);
INSERT INTO SecurityRight (SecurityRightID, SecurityRight, SecurityRightDescription, SecurityRightType) VALUES (12, 'Reader', 'Read metadata', 0);
INSERT INTO SecurityRight (SecurityRightID, SecurityRight, SecurityRightDescription, SecurityRightType) VALUES (13, 'Writer', 'Write metadata', 0);

-- Catalog rights (SecurityRightType 1), names as in CatalogPermission.
INSERT INTO SecurityRight (SecurityRightID, SecurityRight, SecurityRightDescription, SecurityRightType) VALUES (50, 'Re-Scan Catalog', 'Rescan the catalog', 1);
INSERT INTO SecurityRight (SecurityRightID, SecurityRight, SecurityRightDescription, SecurityRightType) VALUES (51, 'Metamodel Catalog Changes', 'Change the metamodel of the catalog', 1);
INSERT INTO SecurityRight (SecurityRightID, SecurityRight, SecurityRightDescription, SecurityRightType) VALUES (52, 'Catalog Modify All Read and Write', 'Read and write all metadata of the catalog', 1);
INSERT INTO SecurityRight (SecurityRightID, SecurityRight, SecurityRightDescription, SecurityRightType) VALUES (53, 'Catalog Deny All', 'No access to the catalog', 1);
INSERT INTO SecurityRight (SecurityRightID, SecurityRight, SecurityRightDescription, SecurityRightType) VALUES (54, 'Catalog Reader', 'Read the catalog', 1);
INSERT INTO SecurityRight (SecurityRightID, SecurityRight, SecurityRightDescription, SecurityRightType) VALUES (55, 'Catalog Writer', 'Write the catalog', 1);

-- admin is an Administrator.
INSERT INTO SecurityGroupAssigns (AssignId, UserId, SecurityGroupId) VALUES (60, 1, 1);

-- Lineage verbs (DomainMappingType 14, DomainMappingTypes.LineageVerbs): no code writes
-- MetadataVocabulary: the mapping grid, the mapping dialog and wizard and the Repository
-- Designer's Lineage Verbs read them. 'Catalog Mapping' has the key 100 the mapping designer gives it.
INSERT INTO MetadataVocabulary (Serogate, VocabularyTerm, UserDefinedCategory, DomainMappingType, Description, GUID) VALUES (100, 'Catalog Mapping', '0', 14, 'Maps all the objects of a catalog', 'b7a0c9e1-5d2f-4c3a-8e61-0a9d4f2c7100');
INSERT INTO MetadataVocabulary (Serogate, VocabularyTerm, UserDefinedCategory, DomainMappingType, Description, GUID) VALUES (101, 'Copies', '0', 14, 'Copied unchanged', 'b7a0c9e1-5d2f-4c3a-8e61-0a9d4f2c7101');
INSERT INTO MetadataVocabulary (Serogate, VocabularyTerm, UserDefinedCategory, DomainMappingType, Description, GUID) VALUES (102, 'Transforms', '0', 14, 'Transformed on the way', 'b7a0c9e1-5d2f-4c3a-8e61-0a9d4f2c7102');
INSERT INTO MetadataVocabulary (Serogate, VocabularyTerm, UserDefinedCategory, DomainMappingType, Description, GUID) VALUES (103, 'Aggregates', '0', 14, 'Summarised on the way', 'b7a0c9e1-5d2f-4c3a-8e61-0a9d4f2c7103');
INSERT INTO MetadataVocabulary (Serogate, VocabularyTerm, UserDefinedCategory, DomainMappingType, Description, GUID) VALUES (104, 'Derives', '0', 14, 'Computed from', 'b7a0c9e1-5d2f-4c3a-8e61-0a9d4f2c7104');

-- Object types the adapters look up and do not create: the File adapter calls
-- GetObjectType('File System Path') and GetObjectType('File'), and the XSLT adapter maps its
-- root 'File' objects to ObjectTypeId 3. Ids follow the ReservedObjectType enum
-- (File = 3, FileSystemPath = 19). In the File adapter a file's parent is its folder,
-- hence the hierarchy row 19 -> 3.
INSERT INTO ObjectTypes (Serogate, ObjectTypeId, ObjectType, HasParent, HasChildren, MetadataDescription, Deleted, LastUpdated, ChangedBy, GUID, Icon)
    VALUES (100, 19, 'File System Path', '0', '1', 'A folder of the file system', '0', '2013-01-01 00:00:00', 'admin', '3e5b2a6c-0d47-4f2e-9a51-1c3b9f6d0019', NULL);
INSERT INTO ObjectTypes (Serogate, ObjectTypeId, ObjectType, HasParent, HasChildren, MetadataDescription, Deleted, LastUpdated, ChangedBy, GUID, Icon)
    VALUES (101, 3, 'File', '1', '0', 'A file', '0', '2013-01-01 00:00:00', 'admin', '3e5b2a6c-0d47-4f2e-9a51-1c3b9f6d0003', NULL);
INSERT INTO ObjectTypesHierarchy (Serogate, ParentId, ObjectTypeId, Deleted, ParentGUID)
    VALUES (102, 19, 3, '0', '3e5b2a6c-0d47-4f2e-9a51-1c3b9f6d0019');

-- Built-in categories and metadata sources the Studio names. Its navigator lists, under
-- "Business Semantics and Taxonomies", the Semantics categories (CategoryType 10) whose parent is
-- "Business Metadata" (id 4, as the navigator builds it) and the sources filed under
-- "Business Metadata" (DomainMap rows of ItemType 2, MetadataSource). "User Defined" is where new
-- categories and sources are made, "Business Terms", "Business Rules" and "Business Subject Areas"
-- take catalogs only.
INSERT INTO Categories (CategoryId, CategoryName, Description, Comments, ParentCategoryId, CategoryType, LastUpdated, ChangedBy, Deleted, GUID, ParentGUID)
    VALUES (4, 'Business Metadata', 'Built in category of the business metadata', '', 0, 10, '2013-01-01 00:00:00', 'admin', '0', '6d1f0b52-8c3e-4a97-b2d4-5e7a9c0f1004', '');
INSERT INTO Categories (CategoryId, CategoryName, Description, Comments, ParentCategoryId, CategoryType, LastUpdated, ChangedBy, Deleted, GUID, ParentGUID)
    VALUES (5, 'User Defined', 'Categories and metadata sources made by the users', '', 4, 10, '2013-01-01 00:00:00', 'admin', '0', '6d1f0b52-8c3e-4a97-b2d4-5e7a9c0f1005', '6d1f0b52-8c3e-4a97-b2d4-5e7a9c0f1004');
INSERT INTO MetadataSources (Serogate, MetadataSource, VersionInfo, ExtendedInfo, Description, Comments, LastUpdated, ChangedBy, Deleted, GUID)
    VALUES (110, 'Business Terms', '', '', 'Business terms and their definitions', '', '2013-01-01 00:00:00', 'admin', '0', '6d1f0b52-8c3e-4a97-b2d4-5e7a9c0f1110');
INSERT INTO MetadataSources (Serogate, MetadataSource, VersionInfo, ExtendedInfo, Description, Comments, LastUpdated, ChangedBy, Deleted, GUID)
    VALUES (111, 'Business Rules', '', '', 'Business rules', '', '2013-01-01 00:00:00', 'admin', '0', '6d1f0b52-8c3e-4a97-b2d4-5e7a9c0f1111');
INSERT INTO MetadataSources (Serogate, MetadataSource, VersionInfo, ExtendedInfo, Description, Comments, LastUpdated, ChangedBy, Deleted, GUID)
    VALUES (112, 'Business Subject Areas', '', '', 'Subject area taxonomies', '', '2013-01-01 00:00:00', 'admin', '0', '6d1f0b52-8c3e-4a97-b2d4-5e7a9c0f1112');
INSERT INTO DomainMap (DomainMapId, DomainName, ItemType, ItemId, LastUpdated, ChangedBy, Deleted, ParentCategoryID, ParentGUID, DomainGUID)
    VALUES (113, 'Business Metadata', 2, 110, '2013-01-01 00:00:00', 'admin', '0', 4, '6d1f0b52-8c3e-4a97-b2d4-5e7a9c0f1004', '6d1f0b52-8c3e-4a97-b2d4-5e7a9c0f1113');
INSERT INTO DomainMap (DomainMapId, DomainName, ItemType, ItemId, LastUpdated, ChangedBy, Deleted, ParentCategoryID, ParentGUID, DomainGUID)
    VALUES (114, 'Business Metadata', 2, 111, '2013-01-01 00:00:00', 'admin', '0', 4, '6d1f0b52-8c3e-4a97-b2d4-5e7a9c0f1004', '6d1f0b52-8c3e-4a97-b2d4-5e7a9c0f1114');
INSERT INTO DomainMap (DomainMapId, DomainName, ItemType, ItemId, LastUpdated, ChangedBy, Deleted, ParentCategoryID, ParentGUID, DomainGUID)
    VALUES (115, 'Business Metadata', 2, 112, '2013-01-01 00:00:00', 'admin', '0', 4, '6d1f0b52-8c3e-4a97-b2d4-5e7a9c0f1004', '6d1f0b52-8c3e-4a97-b2d4-5e7a9c0f1115');
