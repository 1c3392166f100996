-- The project database (pCabinetSqlite.db): the build makes the template from this file, and
-- CabinetSqliteHandler.CreatDatabase gives these tables to a new file.
-- The screen: one row, written by CreatDatabase, ModifyDatabase and WriteScreenInfo.
CREATE TABLE ScreenInfo (Description VARCHAR(255), PixelCols INTEGER, PixelRows INTEGER, CabinetNum INTEGER, DBType INTEGER, IsFull INTEGER, CreateTime VARCHAR(32));
-- Settings of the correction kept with the project (ReadConfig, UpdateConfig).
CREATE TABLE Config (ConfigName VARCHAR(255) PRIMARY KEY, ConfigValue TEXT);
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
