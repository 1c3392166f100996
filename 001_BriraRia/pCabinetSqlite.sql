-- The project database (pCabinetSqlite.db): the build makes the template from this file, and
-- CabinetSqliteHandler.CreatDatabase gives these tables to a new file.
-- The screen: one row, written by CreatDatabase, ModifyDatabase and WriteScreenInfo.
CREATE TABLE ScreenInfo (Description VARCHAR(255), PixelCols INTEGER, PixelRows INTEGER, CabinetNum INTEGER, DBType INTEGER, IsFull INTEGER, CreateTime VARCHAR(32));
-- Settings of the correction kept with the project (ReadConfig, UpdateConfig).
CREATE TABLE Config (ConfigName VARCHAR(255) PRIMARY KEY, ConfigValue TEXT);
-- A new project's settings: the cabinets each of the three sets of public parameters is made from
-- (and the share of them that must pass), which sets are made, the module (A), module-profile (B),
-- cabinet-luminance, mean-square-error and edge-factor limits the cabinets are judged by (ratios),
-- the divisor limits (empty: the default range) and the error counts.
INSERT INTO Config VALUES ('CreatePublicParam1', '10'), ('CreatePublicParam2', '30'), ('CreatePublicParam3', '50'), ('CreatePubliParamMin', '0.6'),
 ('IsOver1', '0'), ('IsOver2', '0'), ('IsOver3', '0'), ('AthresholdMin', '0.8'), ('AthresholdMax', '1.2'), ('BthresholdMin', '0.9'), ('BthresholdMax', '1.1'),
 ('CabinetLumMin', '0.8'), ('CabinetLumMax', '1.2'), ('NMSELower', '0'), ('NMSEHigh', '0.1'), ('EdgeMin', '0.8'), ('EdgeMax', '1.2'),
 ('BdivisorMin', ''), ('BdivisorMax', ''), ('LumErr', '0'), ('DiffModuleErr', '0');
-- The corrected cabinets: pixel size, correction time, program version, state bits and the share of pixels with coefficients.
CREATE TABLE Cabinet (CabinetName VARCHAR(255) PRIMARY KEY, Cols INTEGER, Rows INTEGER, CorrectTime VARCHAR(32), SoftwareVersion VARCHAR(255), CabinetState INTEGER, CompleteRatio DOUBLE);
-- A cabinet's coefficients: unsigned 16-bit values, the same count a pixel, row by row.
CREATE TABLE Coefficient (CabinetName VARCHAR(255) PRIMARY KEY, Cols INTEGER, Rows INTEGER, Coefs BLOB);
-- The camera's measurement of each pixel: luminance, x and y of red, green and blue, as doubles.
CREATE TABLE Measure (CabinetName VARCHAR(255) PRIMARY KEY, Cols INTEGER, Rows INTEGER, Lums BLOB);
-- Curve coefficients (doubles) of a cabinet, or the public ones under the empty name.
CREATE TABLE CurveCoe (CabinetName VARCHAR(255) PRIMARY KEY, RedCurve BLOB, GreenCurve BLOB, BlueCurve BLOB, IsRedUsePublic INTEGER, IsGreenUsePublic INTEGER, IsBlueUsePublic INTEGER, PublicCount INTEGER);
-- The other values of a cabinet (or of the screen, under the empty name), one row a kind: measured values, targets, edges, ...
CREATE TABLE CabinetData (CabinetName VARCHAR(255), DataName VARCHAR(64), DataValue BLOB, CONSTRAINT PK_CabinetData PRIMARY KEY (CabinetName, DataName));
