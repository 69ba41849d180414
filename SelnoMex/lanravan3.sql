-- The local database lanravan3.esc in plain SQL: the build feeds this file to sqlite3 and puts the
-- result beside the program, where FormHW, FormR1 and FormServoTest open it through the OleDb
-- stand-in (stubs/OleDb). Tables and columns are the ones the program's SQL names. The Intel HEX
-- texts are small made-up records with valid checksums, not firmware. The adapter images and the
-- controllers' main images (data3) end with a record at address 0020 holding the version text the
-- device reports once it runs them (the adapter's stored so that it reads as text after FormHW
-- scrambles it for sending), which the USBXpress stand-in takes from the uploaded data.

-- One row: major version 13 (FormHW's hotwiremajorVersion) and the minor version the program shows.
CREATE TABLE Application (
	app_major_version INTEGER NOT NULL,
	app_newversion_url TEXT NOT NULL,
	app_download_url TEXT NOT NULL,
	minor_version INTEGER NOT NULL
);
INSERT INTO Application VALUES (13, 'http://www.vendor.example/hotwire/latestversion.txt', 'http://www.vendor.example/hotwire/updates/lanravan.esc', 48);

-- Adapter firmware by adapter version (FormHW's newestGen3ServoVersion / newestGen2ServoVersion).
CREATE TABLE Hotwire (
	key INTEGER PRIMARY KEY,
	usbversion INTEGER NOT NULL,
	usbfirmware TEXT NOT NULL,
	updateflag BOOLEAN NOT NULL
);
INSERT INTO Hotwire VALUES (1, 3012, ':0800000030373E454C535A61B4
:08000800383F464D545B62696C
:0800100040474E555C636A7124
:08001800484F565D646B7279DC
:07002000F387B9FEEBD9C71D
:00000001FF', 1);
INSERT INTO Hotwire VALUES (2, 2012, ':0800000020272E353C434A5134
:08000800282F363D444B5259EC
:0800100030373E454C535A61A4
:08001800383F464D545B62695C
:07002000F386B9FEEBD9C71E
:00000001FF', 1);

-- Controller firmware: versions are 3-digit text compared with the version the controller reports
-- (e.g. "254" of "M2TM254"); data1 to data3 are the bootloader-loader, bootloader and main images.
CREATE TABLE Firmware (
	primary_key INTEGER PRIMARY KEY,
	firmware_version TEXT NOT NULL,
	release_version TEXT NOT NULL,
	default_key INTEGER NOT NULL,
	esc_type TEXT NOT NULL,
	esc_name TEXT NOT NULL,
	data1 TEXT NOT NULL,
	data2 TEXT NOT NULL,
	data3 TEXT NOT NULL
);
INSERT INTO Firmware VALUES (1, '254', 'V254', 1, 'M2TM', 'M2TM V254', ':0800000041484F565D646B722C
:080008004950575E656C737AE4
:00000001FF', ':08000000525960676E757C83A4
:080008005A61686F767D848B5C
:08001000626970777E858C9314
:00000001FF', ':08000000636A71787F868D941C
:080008006B727980878E959CD4
:08001000737A81888F969DA48C
:080018007B828990979EA5AC44
:070020004D32544D3235341E
:00000001FF');
INSERT INTO Firmware VALUES (2, '260', 'V260', 2, 'M2TM', 'M2TM V260', ':08000000444B525960676E7514
:080008004C535A61686F767DCC
:00000001FF', ':08000000555C636A71787F868C
:080008005D646B727980878E44
:08001000656C737A81888F96FC
:00000001FF', ':08000000666D747B8289909704
:080008006E757C838A91989FBC
:08001000767D848B9299A0A774
:080018007E858C939AA1A8AF2C
:070020004D32544D32363021
:00000001FF');

-- Default settings image per default_key: byte_N is settings slot N (columns 2 to 65 in order).
-- The values follow the 253-and-up layout (FormR1.SettingIndexes.cs) within the ranges the converters accept;
-- the image for 260 differs only in slot 59 (variable_brake, enabled).
CREATE TABLE Defaults (
	default_key INTEGER PRIMARY KEY,
	firmware_version TEXT NOT NULL,
	byte_0 INTEGER NOT NULL,
	byte_1 INTEGER NOT NULL,
	byte_2 INTEGER NOT NULL,
	byte_3 INTEGER NOT NULL,
	byte_4 INTEGER NOT NULL,
	byte_5 INTEGER NOT NULL,
	byte_6 INTEGER NOT NULL,
	byte_7 INTEGER NOT NULL,
	byte_8 INTEGER NOT NULL,
	byte_9 INTEGER NOT NULL,
	byte_10 INTEGER NOT NULL,
	byte_11 INTEGER NOT NULL,
	byte_12 INTEGER NOT NULL,
	byte_13 INTEGER NOT NULL,
	byte_14 INTEGER NOT NULL,
	byte_15 INTEGER NOT NULL,
	byte_16 INTEGER NOT NULL,
	byte_17 INTEGER NOT NULL,
	byte_18 INTEGER NOT NULL,
	byte_19 INTEGER NOT NULL,
	byte_20 INTEGER NOT NULL,
	byte_21 INTEGER NOT NULL,
	byte_22 INTEGER NOT NULL,
	byte_23 INTEGER NOT NULL,
	byte_24 INTEGER NOT NULL,
	byte_25 INTEGER NOT NULL,
	byte_26 INTEGER NOT NULL,
	byte_27 INTEGER NOT NULL,
	byte_28 INTEGER NOT NULL,
	byte_29 INTEGER NOT NULL,
	byte_30 INTEGER NOT NULL,
	byte_31 INTEGER NOT NULL,
	byte_32 INTEGER NOT NULL,
	byte_33 INTEGER NOT NULL,
	byte_34 INTEGER NOT NULL,
	byte_35 INTEGER NOT NULL,
	byte_36 INTEGER NOT NULL,
	byte_37 INTEGER NOT NULL,
	byte_38 INTEGER NOT NULL,
	byte_39 INTEGER NOT NULL,
	byte_40 INTEGER NOT NULL,
	byte_41 INTEGER NOT NULL,
	byte_42 INTEGER NOT NULL,
	byte_43 INTEGER NOT NULL,
	byte_44 INTEGER NOT NULL,
	byte_45 INTEGER NOT NULL,
	byte_46 INTEGER NOT NULL,
	byte_47 INTEGER NOT NULL,
	byte_48 INTEGER NOT NULL,
	byte_49 INTEGER NOT NULL,
	byte_50 INTEGER NOT NULL,
	byte_51 INTEGER NOT NULL,
	byte_52 INTEGER NOT NULL,
	byte_53 INTEGER NOT NULL,
	byte_54 INTEGER NOT NULL,
	byte_55 INTEGER NOT NULL,
	byte_56 INTEGER NOT NULL,
	byte_57 INTEGER NOT NULL,
	byte_58 INTEGER NOT NULL,
	byte_59 INTEGER NOT NULL,
	byte_60 INTEGER NOT NULL,
	byte_61 INTEGER NOT NULL,
	byte_62 INTEGER NOT NULL,
	byte_63 INTEGER NOT NULL
);
INSERT INTO Defaults VALUES (1, '254', 85, 96, 2, 128, 3, 0, 0, 0, 128, 11, 204, 0, 178, 17, 2, 0, 255, 3, 3, 8, 91, 15, 61, 85, 0, 1, 0, 1, 0, 175, 10, 253, 11, 0, 25, 1, 44, 0, 175, 10, 253, 11, 0, 25, 1, 44, 0, 50, 0, 0, 74, 32, 65, 50, 119, 0, 1, 44, 0, 0, 255, 255, 255, 255);
INSERT INTO Defaults VALUES (2, '260', 85, 96, 2, 128, 3, 0, 0, 0, 128, 11, 204, 0, 178, 17, 2, 0, 255, 3, 3, 8, 91, 15, 61, 85, 0, 1, 0, 1, 0, 175, 10, 253, 11, 0, 25, 1, 44, 0, 175, 10, 253, 11, 0, 25, 1, 44, 0, 50, 0, 0, 74, 32, 65, 50, 119, 0, 1, 44, 0, 1, 255, 255, 255, 255);
