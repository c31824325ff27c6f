-- Schema of the program's database, with its dictionaries. The build makes
-- perechen_install.sqlite3 from this file (sqlite3 perechen_install.sqlite3 < perechen.sql);
-- at start the program takes it as perechen.sqlite3 and copies the payer's data into it.
-- Dates are ISO text (yyyy-MM-dd), as the program writes them.

BEGIN TRANSACTION;

CREATE TABLE flyway_schema_history (
    installed_rank INTEGER NOT NULL PRIMARY KEY,
    version TEXT,
    description TEXT NOT NULL,
    type TEXT NOT NULL,
    script TEXT NOT NULL,
    checksum INTEGER,
    installed_by TEXT NOT NULL,
    installed_on DATETIME NOT NULL,
    execution_time INTEGER NOT NULL,
    success BOOLEAN NOT NULL
);

CREATE TABLE tblReportParam (
    professionScenario INTEGER,
    dictionariesVersion TEXT
);

-- The payer's data, filled from the data archive.

CREATE TABLE tblPayer (
    payerId INTEGER PRIMARY KEY,
    unp INTEGER,
    cShortName TEXT,
    cFullName TEXT,
    address TEXT,
    fsznRegDate DATE,
    cRegDate DATE,
    doNotCheckRegAndLiqDates INTEGER,
    liqSolutionDate DATE,
    cPayerStateCode INTEGER,
    hqName TEXT,
    hqUnp TEXT,
    ddCode INTEGER,
    laDate DATETIME,
    nBeginDate DATETIME,
    isVELLABEX INTEGER,
    vellabexDate DATETIME,
    sourcePayerId INTEGER,
    destPayerId INTEGER,
    vellabexOrgStatusId INTEGER
);

CREATE TABLE tblPayerStatusHist (
    id INTEGER PRIMARY KEY,
    payerId INTEGER,
    vellabexOrgStatusId INTEGER,
    beginDate DATETIME,
    endDate DATETIME
);

-- The payer's subdivisions (a table, though named as a view).
CREATE TABLE vgPayerSubdivision (
    payerSubdivisionId INTEGER PRIMARY KEY,
    payerId INTEGER,
    payerName TEXT,
    payerSubdivisionDictName TEXT,
    payerSubdivisionName TEXT,
    shortPayerSubdivisionName TEXT,
    address TEXT,
    regDate DATETIME,
    regDocDate DATETIME,
    regReason TEXT,
    regReasonTypeId INTEGER,
    regReasonTypeName TEXT,
    regReasonNum TEXT,
    liquidationDate DATETIME,
    liquidationDocDate DATETIME,
    liquidationReason TEXT,
    liquidationReasonTypeId INTEGER,
    liquidationReasonTypeName TEXT,
    liquidationReasonNum TEXT,
    subdivisionStateName TEXT,
    subdivisionCode TEXT,
    orgDepartmentKindId INTEGER,
    payerSubdivisionDictId INTEGER,
    recExpireDate DATETIME,
    orgTypeId INTEGER,
    orgSubKindId INTEGER,
    isEdit INTEGER,
    vellabexOrgStatusId INTEGER,
    subdivisionNum INTEGER
);

-- The lists (reports), their rows and the fund's replies.

CREATE TABLE tblVELLABEXReport (
    vellabexReportId INTEGER PRIMARY KEY,
    payerId INTEGER,
    vellabexReportFormDate DATETIME,
    fileNum TEXT,
    vellabexPayerReportFileId INTEGER,
    reportType TEXT,
    xmlVersion TEXT,
    payerDocNum TEXT,
    payerDocDate DATETIME,
    startDate DATETIME,
    vellabexReportNum INTEGER,
    isClosed INTEGER,
    payerDocTypeId INTEGER,
    vellabexReportUnloadDate DATETIME
);

-- A row id can stand in several reports, so it is no key.
CREATE TABLE tblVELLABEXReportRow (
    vellabexReportRowId INTEGER,
    orderNum INTEGER,
    reason TEXT,
    okrbCode INTEGER,
    payerSubdivision TEXT,
    specialMark TEXT,
    specialMark2 TEXT,
    activityTypeCode TEXT,
    tariff NUMERIC,
    vellabexProfessionId INTEGER,
    professionId INTEGER,
    professionDetailId INTEGER,
    vellabexReportId INTEGER,
    vellabexProfessionName TEXT,
    vellabexReportNum INTEGER,
    vellabexReportRowNum INTEGER,
    payerId INTEGER,
    reasonId INTEGER,
    subdivisionCode TEXT,
    subcode INTEGER,
    workplacesAmount INTEGER,
    beginDate DATE,
    endDate DATE,
    rowType TEXT,
    cancelDate DATE,
    parentId INTEGER,
    deletedByRow INTEGER,
    complexDoctorCode INTEGER,
    isProfessionByUse INTEGER,
    deletedByReportNum INTEGER,
    payerSubdivisionId INTEGER,
    isOKRBProfession BOOLEAN,
    certificationOrderDate DATE,
    certificationOrderNum TEXT,
    parentCancelDate DATE
);
CREATE INDEX ixVELLABEXReportRowReport ON tblVELLABEXReportRow (vellabexReportId);
CREATE INDEX ixVELLABEXReportRowId ON tblVELLABEXReportRow (vellabexReportRowId);

CREATE TABLE tblVELLABEXReply (
    vellabexReplyId INTEGER PRIMARY KEY,
    vellabexReportId INTEGER,
    vellabexStatus INTEGER,
    payerId INTEGER,
    formDate DATETIME
);

CREATE TABLE tblVELLABEXReplyMessage (
    vellabexReplyId INTEGER,
    vellabexRowId INTEGER,
    message TEXT
);

-- Dictionaries.

CREATE TABLE tblPayerDocType (
    payerDocTypeId INTEGER PRIMARY KEY,
    payerDocTypeName TEXT
);

-- Payer codes. A code of the dictionary ends in "xx" where an organisation's code carries its
-- department (two digits, or "-" for none).
CREATE TABLE tblVELLABEXOrgStatus (
    vellabexOrgStatusId INTEGER PRIMARY KEY,
    vellabexOrgCode TEXT,
    vellabexOrgKindNum TEXT,
    vellabexOrgKindName TEXT,
    vellabexOrgDepartmentKindNum TEXT,
    vellabexOrgDepartmentKindName TEXT,
    vellabexOrgSubKindNum TEXT,
    vellabexOrgSubKindName TEXT,
    vellabexOrgTypeNum TEXT,
    vellabexOrgTypeName TEXT,
    beginDate DATETIME,
    expireDate DATETIME
);

CREATE TABLE tblVELLABEXReason (
    vellabexReasonId INTEGER PRIMARY KEY,
    reasonCode TEXT,
    reasonName TEXT
);

-- Special marks. The code is the document number and the section, subsection, paragraph,
-- subparagraph and position numbers, separated by "/" ("-" for a level not used).
CREATE TABLE tblVELLABEXSpecialMark (
    specialMarkId INTEGER PRIMARY KEY,
    specialMarkCode TEXT,
    docNum TEXT,
    sectionNum TEXT,
    sectionName TEXT,
    subsectionNum TEXT,
    subsectionName TEXT,
    paragraphNum TEXT,
    paragraphName TEXT,
    subparagraphNum TEXT,
    subparagraphName TEXT,
    positionNum TEXT,
    positionName TEXT,
    implementationDate DATETIME,
    exclusionDate DATETIME,
    isOKRBSpecialMark INTEGER NOT NULL DEFAULT 0,
    isLeader INTEGER,
    resolution TEXT,
    sortOrder INTEGER
);

CREATE TABLE tblVELLABEXOrgStatus_SpecialMark (
    vellabexOrgStatusId INTEGER,
    specialMarkId INTEGER
);

-- Professions for the list; isOKRBProfession marks an OKRB-2009 profession taken as it is.
CREATE TABLE tblVELLABEXProfession (
    professionId INTEGER PRIMARY KEY,
    okrbCode INTEGER,
    subcode INTEGER,
    vellabexProfessionName TEXT,
    isOKRBProfession INTEGER NOT NULL DEFAULT 0,
    byUse INTEGER NOT NULL DEFAULT 0,
    beginDate DATETIME,
    recExpireDate DATETIME
);

-- Which special marks a profession has for a reason, and the activity type code they give.
CREATE TABLE tblVELLABEXProfession_SpecialMark (
    professionId INTEGER,
    specialMarkId INTEGER,
    specialMarkCode TEXT,
    reasonId INTEGER,
    reason TEXT,
    activityTypeCode TEXT,
    beginDate DATETIME,
    recExpireDate DATETIME
);

-- OKRB 006-2009.
CREATE TABLE tblOkrb2009 (
    okrbCode INTEGER PRIMARY KEY,
    okrbName TEXT,
    beginDate DATETIME,
    recExpireDate DATETIME
);

-- OKRB 014-2017 and the professions of the list it corresponds to.
CREATE TABLE tblOkrb2017 (
    code2017 TEXT,
    prof2017 TEXT,
    vellabexCode INTEGER,
    subCode TEXT,
    vellabexProfessionId INTEGER,
    activityTypeCode TEXT,
    beginDate DATETIME,
    endDate DATETIME
);

CREATE TABLE tblVELLABEXActivityTypeCode (
    activityTypeCodeId INTEGER PRIMARY KEY,
    vellabexActivityTypeCodeShortName TEXT,
    vellabexActivityTypeCodeFullName TEXT,
    tariff NUMERIC,
    beginDate DATETIME,
    recExpireDate DATETIME
);

-- Derived offices and professions (OKRB-2009); the type code is the first digit of the OKRB code.
CREATE TABLE tblProfessionDetail (
    professionDetailId INTEGER PRIMARY KEY,
    professionDetailCode INTEGER,
    professionDetailTypeCode INTEGER,
    professionDetailName TEXT,
    professionDetailType TEXT
);

CREATE TABLE tblComplexDoctor (
    complexDoctorCode INTEGER,
    departmentName TEXT,
    doctorPost TEXT
);

-- Subdivision subtypes (departments); their ids are two digits, the last part of a payer code.
CREATE TABLE tblOrgSubType (
    orgSubTypeId INTEGER PRIMARY KEY,
    orgSubTypeName TEXT
);

CREATE TABLE tblProfession_Department (
    professionId INTEGER,
    specialMarkId INTEGER,
    departmentId INTEGER
);

-- Version and parameters.

INSERT INTO flyway_schema_history VALUES (1, '1', 'perechen', 'SQL', 'V1__perechen.sql', NULL, 'perechen', '2025-01-01 00:00:00', 0, 1);
INSERT INTO tblReportParam VALUES (1, '1');

-- Dictionary rows.

INSERT INTO tblPayerDocType VALUES
    (1, 'Приказ'),
    (2, 'Распоряжение'),
    (3, 'Протокол'),
    (4, 'Постановление');

INSERT INTO tblVELLABEXOrgStatus VALUES
    (1, '01/-/-/-/-/xx', '01', 'Коммерческая организация', NULL, NULL, '01', 'Промышленное производство', NULL, NULL, '2009-01-01', NULL),
    (2, '02/-/01/01/-/xx', '02', 'Организация здравоохранения', NULL, NULL, '01', 'Больничная организация', '01', 'Центральная районная больница', '2009-01-01', NULL),
    (3, '03/-/01/-/-/xx', '03', 'Учреждение образования', NULL, NULL, '01', 'Учреждение общего среднего образования', NULL, NULL, '2009-01-01', NULL);

INSERT INTO tblVELLABEXReason VALUES
    (1, '1', 'Работа с особо вредными и особо тяжелыми условиями труда (Список № 1)'),
    (2, '2', 'Работа с вредными и тяжелыми условиями труда (Список № 2)'),
    (3, '3', 'Работа трактористов-машинистов в сельском хозяйстве'),
    (4, '4', 'Работа водителей городского пассажирского транспорта'),
    (5, '5', 'Работа на подземных и открытых горных работах'),
    (6, '6', 'Работа в плавсоставе морского и речного флота'),
    (7, '7', 'Работа в текстильном производстве с повышенной интенсивностью и тяжестью'),
    (8, '8', 'Работа в летном составе гражданской авиации'),
    (9, '9', 'Работа по обслуживанию воздушных судов гражданской авиации'),
    (10, '10', 'Работа по управлению полетами воздушных судов'),
    (11, '11', 'Работа водолазов'),
    (12, '12', 'Работа в аварийно-спасательных службах'),
    (13, '13', 'Творческая работа артистов'),
    (14, '14', 'Работа спортсменов'),
    (15, '15', 'Работа медицинских и педагогических работников');

INSERT INTO tblVELLABEXSpecialMark VALUES
    (1, '1/1/01/-/01/-/-', '1.1', '01', 'Горные работы', '-', '-', '01', 'Подземные работы', '-', '-', '-', '-', '2009-01-01', NULL, 0, 0, 'Список № 1', 1),
    (2, '1/1/02/-/01/-/-', '1.1', '02', 'Металлургическое производство', '-', '-', '01', 'Доменное производство', '-', '-', '-', '-', '2009-01-01', NULL, 0, 0, 'Список № 1', 2),
    (3, '1/2/01/-/01/-/-', '1.2', '01', 'Общие профессии', '-', '-', '01', 'Сварочные работы', '-', '-', '-', '-', '2009-01-01', NULL, 0, 0, 'Список № 2', 3),
    (4, '1/2/02/-/01/-/-', '1.2', '02', 'Химическое производство', '-', '-', '01', 'Руководители и специалисты цехов', '-', '-', '-', '-', '2009-01-01', NULL, 0, 1, 'Список № 2', 4),
    (5, '2/1/-/-/1/-/-', '2.1', '-', '-', '-', '-', '1', 'Работа на машинах прядильного производства', '-', '-', '-', '-', '2009-01-01', NULL, 0, 0, 'Перечень 2.1', 5),
    (6, '2/1/-/-/2/-/-', '2.1', '-', '-', '-', '-', '2', 'Работа на ткацких станках', '-', '-', '-', '-', '2009-01-01', NULL, 0, 0, 'Перечень 2.1', 6),
    (7, '2/8/01/-/-/-/-', '2.8', '01', 'Спортсмены национальных и сборных команд', '-', '-', '-', '-', '-', '-', '-', '-', '2009-01-01', NULL, 0, 0, 'Перечень 2.8', 7),
    (8, '2/9/01/-/01/-/-', '2.9', '01', 'Олимпийские игры', '-', '-', '01', 'Чемпион Олимпийских игр', '-', '-', '-', '-', '2009-01-01', NULL, 0, 0, 'Перечень 2.9', 8),
    (9, '3/1/01/-/-/-/-', '3.1', '01', 'Врачи и средний медицинский персонал больничных организаций', '-', '-', '-', '-', '-', '-', '-', '-', '2009-01-01', NULL, 0, 0, 'Перечень 3.1', 9),
    (10, '3/2/01/-/-/-/-', '3.2', '01', 'Педагогические работники учреждений общего среднего образования', '-', '-', '-', '-', '-', '-', '-', '-', '2009-01-01', NULL, 0, 0, 'Перечень 3.2', 10);

INSERT INTO tblVELLABEXOrgStatus_SpecialMark VALUES
    (2, 9),
    (3, 10);

INSERT INTO tblOkrb2009 VALUES
    (11927, 'Горнорабочий подземный', '2009-01-01', NULL),
    (12717, 'Горновой доменной печи', '2009-01-01', NULL),
    (19049, 'Ткач', '2009-01-01', NULL),
    (19756, 'Электрогазосварщик', '2009-01-01', NULL),
    (20425, 'Врач-специалист', '2009-01-01', NULL),
    (23796, 'Мастер', '2009-01-01', NULL),
    (24038, 'Медицинская сестра', '2009-01-01', NULL),
    (26529, 'Спортсмен-инструктор', '2009-01-01', NULL),
    (27244, 'Учитель', '2009-01-01', NULL);

INSERT INTO tblVELLABEXProfession VALUES
    (1, 11927, NULL, 'Горнорабочий подземный', 0, 0, '2009-01-01', NULL),
    (2, 12717, NULL, 'Горновой доменной печи', 0, 0, '2009-01-01', NULL),
    (3, 19756, 1, 'Электрогазосварщик, занятый на резке и ручной сварке', 0, 0, '2009-01-01', NULL),
    (4, 19756, NULL, 'Электрогазосварщик', 1, 0, '2009-01-01', NULL),
    (5, 23796, NULL, 'Мастер', 0, 0, '2009-01-01', NULL),
    (6, 19049, NULL, 'Ткач', 0, 0, '2009-01-01', NULL),
    (7, 26529, NULL, 'Спортсмен-инструктор', 0, 0, '2009-01-01', NULL),
    (8, 20425, NULL, 'Врач-специалист', 0, 0, '2009-01-01', NULL),
    (9, 24038, NULL, 'Медицинская сестра', 0, 0, '2009-01-01', NULL),
    (10, 27244, NULL, 'Учитель', 0, 0, '2009-01-01', NULL);

INSERT INTO tblVELLABEXProfession_SpecialMark VALUES
    (1, 1, '1/1/01/-/01/-/-', 1, 'Список № 1', 'СП1', '2009-01-01', NULL),
    (2, 2, '1/1/02/-/01/-/-', 1, 'Список № 1', 'СП1', '2009-01-01', NULL),
    (3, 3, '1/2/01/-/01/-/-', 2, 'Список № 2', 'СП2', '2009-01-01', NULL),
    (4, 3, '1/2/01/-/01/-/-', 2, 'Список № 2', 'СП2', '2009-01-01', NULL),
    (5, 4, '1/2/02/-/01/-/-', 2, 'Список № 2', 'СП2', '2009-01-01', NULL),
    (6, 5, '2/1/-/-/1/-/-', 7, 'Текстильное производство', 'ТЕКСТИЛЬ', '2009-01-01', NULL),
    (6, 6, '2/1/-/-/2/-/-', 7, 'Текстильное производство', 'ТЕКСТИЛЬ', '2009-01-01', NULL),
    (7, 7, '2/8/01/-/-/-/-', 14, 'Спортсмены', 'СПОРТ', '2009-01-01', NULL),
    (7, 8, '2/9/01/-/01/-/-', 14, 'Спортсмены', 'СПОРТ', '2009-01-01', NULL),
    (8, 9, '3/1/01/-/-/-/-', 15, 'Медицинские и педагогические работники', 'МЕДРАБ', '2009-01-01', NULL),
    (9, 9, '3/1/01/-/-/-/-', 15, 'Медицинские и педагогические работники', 'МЕДРАБ', '2009-01-01', NULL),
    (10, 10, '3/2/01/-/-/-/-', 15, 'Медицинские и педагогические работники', 'ПЕДРАБ', '2009-01-01', NULL);

INSERT INTO tblOkrb2017 VALUES
    ('8111-001', 'Горнорабочий подземный', 11927, NULL, 1, 'СП1', '2018-01-01', NULL),
    ('8121-002', 'Горновой доменной печи', 12717, NULL, 2, 'СП1', '2018-01-01', NULL),
    ('7212-008', 'Электрогазосварщик', 19756, '1', 3, 'СП2', '2018-01-01', NULL),
    ('3122-005', 'Мастер участка', 23796, NULL, 5, 'СП2', '2018-01-01', NULL),
    ('8152-003', 'Ткач', 19049, NULL, 6, 'ТЕКСТИЛЬ', '2018-01-01', NULL),
    ('3421-001', 'Спортсмен', 26529, NULL, 7, 'СПОРТ', '2018-01-01', NULL),
    ('2212-001', 'Врач-специалист', 20425, NULL, 8, 'МЕДРАБ', '2018-01-01', NULL),
    ('3221-001', 'Медицинская сестра', 24038, NULL, 9, 'МЕДРАБ', '2018-01-01', NULL),
    ('2330-002', 'Учитель', 27244, NULL, 10, 'ПЕДРАБ', '2018-01-01', NULL);

INSERT INTO tblVELLABEXActivityTypeCode VALUES
    (1, 'СП1', 'Работа по Списку № 1', 9.0, '2009-01-01', NULL),
    (2, 'СП2', 'Работа по Списку № 2', 6.0, '2009-01-01', NULL),
    (3, 'ТЕКСТИЛЬ', 'Работа в текстильном производстве', 6.0, '2009-01-01', NULL),
    (4, 'СПОРТ', 'Работа спортсменов', 3.0, '2009-01-01', NULL),
    (5, 'МЕДРАБ', 'Работа медицинских работников', 3.0, '2009-01-01', NULL),
    (6, 'ПЕДРАБ', 'Работа педагогических работников', 3.0, '2009-01-01', NULL);

INSERT INTO tblProfessionDetail VALUES
    (1, 1, 1, 'Бригадир', 'Профессия рабочего'),
    (2, 2, 1, 'Старший', 'Профессия рабочего'),
    (3, 3, 2, 'Ведущий', 'Должность служащего'),
    (4, 4, 2, 'Главный', 'Должность служащего'),
    (5, 5, 2, 'Заместитель', 'Должность служащего');

INSERT INTO tblComplexDoctor VALUES
    (1, 'Хирургическое отделение', 'Врач-хирург'),
    (2, 'Хирургическое отделение', 'Врач-анестезиолог-реаниматолог'),
    (3, 'Отделение анестезиологии и реанимации', 'Врач-анестезиолог-реаниматолог'),
    (4, 'Терапевтическое отделение', 'Врач-терапевт');

INSERT INTO tblOrgSubType VALUES
    (11, 'Хирургическое отделение'),
    (12, 'Отделение анестезиологии и реанимации'),
    (13, 'Терапевтическое отделение');

INSERT INTO tblProfession_Department VALUES
    (9, 9, 11),
    (9, 9, 12),
    (9, 9, 13);

COMMIT;
