-- SelvaRa sample database (SQLite). DataResource.SampleData is a database made from this script; the
-- same file becomes System.dat, every exam's Data.dat and SAMPLE\Data.dat, so every table is in each.
-- Types as the OleDb layer (stubs/OleDb) reads them: GUID -> Guid (lowercase text), BOOLEAN -> bool
-- (0/1; a NULL becomes 0, as Jet's Yes/No holds no Null), INTEGER -> int, DOUBLE -> double,
-- REAL -> float, DATETIME -> DateTime, BLOB -> byte[]. Text compares without case, as in Jet.

BEGIN;

-- System.dat (CnMain): exams, templates, headers/footers, online settings and students, bank lists.
CREATE TABLE Exam (
    ExamID GUID NOT NULL COLLATE NOCASE PRIMARY KEY,
    ExamNbr TEXT COLLATE NOCASE,
    Descr TEXT COLLATE NOCASE,
    FirstExecuteDate DATETIME,
    ManagerName TEXT COLLATE NOCASE,
    SecretaryName TEXT COLLATE NOCASE,
    OptPaperCaption TEXT COLLATE NOCASE,
    UsingGroupYN BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,
    Status TEXT COLLATE NOCASE,
    Notes TEXT COLLATE NOCASE,
    Version TEXT COLLATE NOCASE
);
CREATE TABLE PrintTemplate (
    TemplateID GUID NOT NULL COLLATE NOCASE PRIMARY KEY,
    Descr TEXT COLLATE NOCASE,
    Content BLOB,
    ParQSpaceBefore INTEGER,
    ParMQSpaceBefore INTEGER,
    ParQLeftIndent REAL,
    ParMQLeftIndent REAL,
    ParFontSize INTEGER,
    ParFontName TEXT COLLATE NOCASE,
    HeaderID GUID COLLATE NOCASE,
    FooterID GUID COLLATE NOCASE
);
CREATE TABLE HFFT (
    HFFTID GUID NOT NULL COLLATE NOCASE PRIMARY KEY,
    Descr TEXT COLLATE NOCASE,
    Content BLOB
);
CREATE TABLE Setting (
    ExamID GUID COLLATE NOCASE,
    StartTime DATETIME,
    EndTime DATETIME,
    ViewResult INTEGER,
    Control BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0
);
CREATE TABLE Student (
    StudentCode TEXT NOT NULL COLLATE NOCASE PRIMARY KEY,
    StudentName TEXT COLLATE NOCASE,
    Birthday TEXT COLLATE NOCASE,
    ClassName TEXT COLLATE NOCASE,
    Pwd TEXT
);
CREATE TABLE DiffDegree (
    DiffID INTEGER NOT NULL PRIMARY KEY,
    Descr TEXT COLLATE NOCASE
);
CREATE TABLE MentalityType (
    MentalityTypeID GUID NOT NULL COLLATE NOCASE PRIMARY KEY,
    MentalityTypeNbr TEXT COLLATE NOCASE,
    SubjectID GUID COLLATE NOCASE,
    Descr TEXT COLLATE NOCASE
);
-- Every subject's default unit "00" has the ClassID PublicVars.DefaultClass.
CREATE TABLE QClass (
    ClassID GUID NOT NULL COLLATE NOCASE,
    ClassNbr TEXT COLLATE NOCASE,
    Descr TEXT COLLATE NOCASE,
    SubjectID GUID COLLATE NOCASE,
    PRIMARY KEY (ClassID, SubjectID)
);
CREATE TABLE Matrix (
    MatrixID GUID NOT NULL COLLATE NOCASE PRIMARY KEY,
    MatrixNbr TEXT COLLATE NOCASE,
    Descr TEXT COLLATE NOCASE,
    NoOfQuestions INTEGER,
    SubjectID GUID COLLATE NOCASE
);
CREATE TABLE MatrixDetail (
    MatrixID GUID COLLATE NOCASE,
    ClassID GUID COLLATE NOCASE,
    Num INTEGER,
    Type INTEGER,
    MentalID GUID COLLATE NOCASE,
    DiffID INTEGER DEFAULT 0,
    GroupYN BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0
);

-- Both files: a bank subject (System.dat) or an exam paper (Data.dat, ParentID = bank subject).
CREATE TABLE Subject (
    SubjectID GUID NOT NULL COLLATE NOCASE PRIMARY KEY,
    SubjectNbr TEXT COLLATE NOCASE,
    Descr TEXT COLLATE NOCASE,
    Prefix TEXT COLLATE NOCASE,
    NoOfAnswersMin INTEGER,
    NoOfAnswersMax INTEGER,
    CrtdDate DATETIME,
    CrtdUser TEXT COLLATE NOCASE,
    CrtdPC TEXT COLLATE NOCASE,
    CrtdProg TEXT COLLATE NOCASE,
    LUpdProg TEXT COLLATE NOCASE,
    LUpdDate DATETIME,
    LUpdUser TEXT COLLATE NOCASE,
    LUpdPC TEXT COLLATE NOCASE,
    f_comucdo BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,
    text1 TEXT COLLATE NOCASE,
    text2 TEXT COLLATE NOCASE,
    text3 TEXT COLLATE NOCASE,
    text4 TEXT COLLATE NOCASE,
    text5 TEXT COLLATE NOCASE,
    NoOfQuestions INTEGER,
    From1 INTEGER,
    NoQuest1 INTEGER,
    From2 INTEGER,
    NoQuest2 INTEGER,
    ExecutingTimeAmt INTEGER,
    ParentID GUID COLLATE NOCASE,
    TemplateID GUID COLLATE NOCASE,
    HeaderID GUID COLLATE NOCASE,
    FooterID GUID COLLATE NOCASE,
    RoundMode INTEGER,
    MarkOpt INTEGER,
    AnswerOption BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,
    Double1 DOUBLE,
    Double2 DOUBLE,
    Locked BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,
    GroupCount INTEGER,
    SkipSwap BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,
    Minus DOUBLE,
    MaxPoint DOUBLE,
    MinPoint DOUBLE,
    NoOfAnswers INTEGER,
    cblank INTEGER,
    cdouble INTEGER,
    clogic BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,
    filemau TEXT COLLATE NOCASE,
    pfsbd INTEGER,
    pnsbd INTEGER,
    pfmade INTEGER,
    pnmade INTEGER,
    pftraloi INTEGER,
    pntraloi INTEGER,
    pfimage INTEGER,
    pnimage INTEGER,
    pblank INTEGER,
    pdouble INTEGER,
    ExecuteDate DATETIME,
    ExecuteTime DATETIME
);
CREATE INDEX ix_Subject_SubjectNbr ON Subject(SubjectNbr);

-- Both files: bank questions and the exam's copies (same QuestionID); children have ChildYN and ParentID.
CREATE TABLE Question (
    QuestionID GUID NOT NULL COLLATE NOCASE PRIMARY KEY,
    QuestionNbr TEXT COLLATE NOCASE,
    SubjectID GUID COLLATE NOCASE,
    OSubjectID GUID COLLATE NOCASE,
    ParentID GUID COLLATE NOCASE,
    Content BLOB,
    Question BLOB,
    CustomAnswer BLOB,
    Answer1 BLOB,
    Answer2 BLOB,
    Answer3 BLOB,
    Answer4 BLOB,
    Answer5 BLOB,
    NoOfAnswers INTEGER,
    TheAnswer INTEGER,
    MaxAnswerLen INTEGER,
    Answer1SwapYN BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,
    Answer2SwapYN BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,
    Answer3SwapYN BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,
    Answer4SwapYN BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,
    Answer5SwapYN BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,
    SkipAnswersYN BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,
    GroupYN BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,
    ChildYN BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,
    ChildSwapYN BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,
    NoOfChildren INTEGER,
    ChildOrderNo INTEGER,
    GroupNo INTEGER DEFAULT 0,
    TestOrderNo INTEGER,
    ClassID GUID COLLATE NOCASE,
    DiffID INTEGER,
    MentalityTypeID GUID COLLATE NOCASE,
    Used INTEGER,
    QVersion TEXT COLLATE NOCASE
);
CREATE INDEX ix_Question_SubjectID ON Question(SubjectID);
CREATE INDEX ix_Question_OSubjectID ON Question(OSubjectID);
CREATE INDEX ix_Question_ParentID ON Question(ParentID);

-- Data.dat (Connection): the exam's papers, their shuffled versions and the marking tables.
CREATE TABLE ExamInfo (
    ExamID GUID COLLATE NOCASE,
    ExamNbr TEXT COLLATE NOCASE,
    Descr TEXT COLLATE NOCASE,
    Version TEXT COLLATE NOCASE,
    CreateDate DATETIME,
    Notes TEXT COLLATE NOCASE
);
CREATE TABLE SwapPaper (
    PaperID GUID NOT NULL COLLATE NOCASE PRIMARY KEY,
    PaperNbr TEXT COLLATE NOCASE,
    SubjectID GUID COLLATE NOCASE,
    Content BLOB,
    LockedDate DATETIME,
    LockedBy TEXT COLLATE NOCASE,
    LockedYN BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,
    HeaderID GUID COLLATE NOCASE,
    FooterID GUID COLLATE NOCASE,
    TemplateID GUID COLLATE NOCASE,
    StdPaperID GUID COLLATE NOCASE
);
-- AnswerN: the original answer (1..5) shown at position N of the version.
CREATE TABLE SwapPaperQuestion (
    PaperID GUID NOT NULL COLLATE NOCASE,
    QuestionID GUID NOT NULL COLLATE NOCASE,
    OrderNo INTEGER,
    Answer1 INTEGER,
    Answer2 INTEGER,
    Answer3 INTEGER,
    Answer4 INTEGER,
    Answer5 INTEGER,
    PRIMARY KEY (PaperID, QuestionID)
);
CREATE TABLE SamplePaperGroup (
    PaperID GUID NOT NULL COLLATE NOCASE,
    GroupNo INTEGER NOT NULL,
    PRIMARY KEY (PaperID, GroupNo)
);
CREATE TABLE StdPaper (
    PaperID GUID NOT NULL COLLATE NOCASE PRIMARY KEY,
    PaperNbr TEXT COLLATE NOCASE,
    SamplePaperID GUID COLLATE NOCASE,
    OptSwapStrategy INTEGER,
    HeaderID GUID COLLATE NOCASE,
    FooterID GUID COLLATE NOCASE,
    TemplateID GUID COLLATE NOCASE,
    text1 TEXT COLLATE NOCASE,
    text2 TEXT COLLATE NOCASE,
    text3 TEXT COLLATE NOCASE,
    text4 TEXT COLLATE NOCASE,
    text5 TEXT COLLATE NOCASE
);
CREATE TABLE SamplePaper (
    PaperID GUID NOT NULL COLLATE NOCASE PRIMARY KEY,
    PaperNbr TEXT COLLATE NOCASE,
    Descr TEXT COLLATE NOCASE,
    CreatedDate DATETIME,
    ApprovedDate DATETIME,
    ApprovedBy TEXT COLLATE NOCASE,
    LockedDate DATETIME,
    NoOfQuestions INTEGER,
    SelectedQuestion INTEGER,
    NoOfAnswers INTEGER
);
CREATE TABLE SamplePaperQuestion (
    PaperID GUID NOT NULL COLLATE NOCASE,
    QuestionID GUID NOT NULL COLLATE NOCASE,
    GroupNo INTEGER,
    OrderNo INTEGER,
    PRIMARY KEY (PaperID, QuestionID)
);
CREATE TABLE SamplePaperSubject (
    PaperID GUID NOT NULL COLLATE NOCASE,
    SubjectID GUID NOT NULL COLLATE NOCASE,
    OrderNo INTEGER,
    PRIMARY KEY (PaperID, SubjectID)
);
-- Scanned sheets: sbdc/made/traloi as read, sbd1/made1/traloi1 corrected by hand; xoa 0, 1 (added), -1 (removed).
CREATE TABLE baithi (
    mamon TEXT NOT NULL COLLATE NOCASE,
    mautin INTEGER NOT NULL,
    sbdc TEXT COLLATE NOCASE,
    made TEXT COLLATE NOCASE,
    traloi TEXT COLLATE NOCASE,
    locham TEXT COLLATE NOCASE DEFAULT '',
    tenfile TEXT COLLATE NOCASE,
    sotrang INTEGER,
    sbd1 TEXT COLLATE NOCASE,
    made1 TEXT COLLATE NOCASE,
    traloi1 TEXT COLLATE NOCASE,
    xoa INTEGER NOT NULL DEFAULT 0,
    diem DOUBLE,
    PRIMARY KEY (mamon, mautin)
);
-- Column order matters ("Insert Into dethi values(?,?)"); a pair is stored once.
CREATE TABLE dethi (
    mamon TEXT NOT NULL COLLATE NOCASE,
    made TEXT NOT NULL COLLATE NOCASE,
    PRIMARY KEY (mamon, made)
);
-- Answer keys: made '' or NULL = the standard key.
CREATE TABLE dapan (
    mamon TEXT NOT NULL COLLATE NOCASE,
    made TEXT COLLATE NOCASE DEFAULT '',
    cauhoi INTEGER,
    dapan TEXT COLLATE NOCASE,
    diem DOUBLE,
    diemtru DOUBLE
);
CREATE INDEX ix_dapan_mamon ON dapan(mamon, made, cauhoi);
-- Shuffle of a version: question cauhoi of the standard paper is cautron here; troncl1..5 = the
-- original letter shown at A..E.
CREATE TABLE hoanvi (
    mamon TEXT NOT NULL COLLATE NOCASE,
    made TEXT COLLATE NOCASE,
    cauhoi INTEGER,
    cautron INTEGER,
    troncl1 TEXT COLLATE NOCASE,
    troncl2 TEXT COLLATE NOCASE,
    troncl3 TEXT COLLATE NOCASE,
    troncl4 TEXT COLLATE NOCASE,
    troncl5 TEXT COLLATE NOCASE
);
CREATE INDEX ix_hoanvi_mamon ON hoanvi(mamon, made);
-- Candidate number ranges: thieu 0 = the valid range, 1 = a missing range.
CREATE TABLE ttlo (
    mamon TEXT NOT NULL COLLATE NOCASE,
    sbdmin INTEGER,
    sbdmax INTEGER,
    thieu BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0
);
-- Online exam: the candidates of each online subject (Subject.Double2=1), by StudentCode of System.dat.
CREATE TABLE StudentSubject (
    SubjectID GUID NOT NULL COLLATE NOCASE,
    StudentCode TEXT NOT NULL COLLATE NOCASE,
    PRIMARY KEY (SubjectID, StudentCode)
);

-- Saved select queries.
-- Top-level questions (groups and single questions) with their class and difficulty.
CREATE VIEW vQQuestionListBrief AS
SELECT q.QuestionID, q.QuestionNbr, q.SubjectID, q.OSubjectID, q.ParentID, q.NoOfAnswers, q.TheAnswer, q.SkipAnswersYN,
       q.Answer1SwapYN, q.Answer2SwapYN, q.Answer3SwapYN, q.Answer4SwapYN, q.Answer5SwapYN,
       q.GroupYN, q.ChildYN, q.ChildSwapYN, q.NoOfChildren, q.ChildOrderNo, q.GroupNo, q.TestOrderNo,
       q.ClassID, COALESCE((SELECT c.ClassNbr FROM QClass c WHERE c.ClassID = q.ClassID AND c.SubjectID = q.SubjectID),
                           (SELECT c.ClassNbr FROM QClass c WHERE c.ClassID = q.ClassID)) AS ClassNbr,
       q.DiffID, d.Descr AS Diff, q.MentalityTypeID, q.QVersion, q.Used
FROM Question q LEFT JOIN DiffDegree d ON d.DiffID = q.DiffID
WHERE q.ChildYN = 0;

-- Sheets with the hand corrections applied (traloi0 = as scanned) and the columns the marking grid fills.
CREATE VIEW vBaithi AS
SELECT b.mamon, b.mautin, b.locham, b.tenfile, b.sotrang,
       (CASE WHEN IFNULL(b.sbd1, '') <> '' THEN b.sbd1 ELSE b.sbdc END) COLLATE NOCASE AS sbd,
       (CASE WHEN IFNULL(b.made1, '') <> '' THEN b.made1 ELSE b.made END) COLLATE NOCASE AS made,
       (CASE WHEN IFNULL(b.traloi1, '') <> '' THEN b.traloi1 ELSE b.traloi END) COLLATE NOCASE AS traloi,
       b.traloi AS traloi0, b.xoa, b.diem,
       '' AS loisbd, '' AS loide, '' AS loibl, '' AS loitrung, 0 AS slblk, 0 AS sldbl
FROM baithi b;

-- The changes made by hand (gid 1 candidate number, 2 version, 3 answers, 4 added or removed sheet).
CREATE VIEW vBienban AS
SELECT b.mamon, s.Descr AS descr, 1 AS gid, b.mautin, b.sbdc AS cu, b.sbd1 AS moi
FROM baithi b LEFT JOIN Subject s ON s.SubjectNbr = b.mamon WHERE IFNULL(b.sbd1, '') <> ''
UNION ALL
SELECT b.mamon, s.Descr, 2, b.mautin, b.made, b.made1
FROM baithi b LEFT JOIN Subject s ON s.SubjectNbr = b.mamon WHERE IFNULL(b.made1, '') <> ''
UNION ALL
SELECT b.mamon, s.Descr, 3, b.mautin, b.traloi, b.traloi1
FROM baithi b LEFT JOIN Subject s ON s.SubjectNbr = b.mamon WHERE IFNULL(b.traloi1, '') <> ''
UNION ALL
SELECT b.mamon, s.Descr, 4, b.mautin, NULL, NULL
FROM baithi b LEFT JOIN Subject s ON s.SubjectNbr = b.mamon WHERE b.xoa <> 0;

-- Per version and question: number in the standard paper (cauhoi) and in the version (cautron),
-- letters shown at A..E, the standard key letter (dapan) and this version's (dapanhv).
CREATE VIEW _SwapInfo AS
SELECT sp.PaperID, sp.SubjectID, s.SubjectNbr AS SPPaperNbr, sp.PaperNbr AS SWPaperNbr,
       ROW_NUMBER() OVER (PARTITION BY sp.PaperID ORDER BY q.TestOrderNo, q.ChildOrderNo) AS cauhoi,
       ROW_NUMBER() OVER (PARTITION BY sp.PaperID ORDER BY x.OrderNo) AS cautron,
       char(64 + x.Answer1) AS troncl1, char(64 + x.Answer2) AS troncl2, char(64 + x.Answer3) AS troncl3,
       char(64 + x.Answer4) AS troncl4, char(64 + x.Answer5) AS troncl5,
       char(64 + q.TheAnswer) AS dapan,
       CASE q.TheAnswer WHEN x.Answer1 THEN 'A' WHEN x.Answer2 THEN 'B' WHEN x.Answer3 THEN 'C'
                        WHEN x.Answer4 THEN 'D' WHEN x.Answer5 THEN 'E' END AS dapanhv
FROM SwapPaperQuestion x
JOIN SwapPaper sp ON sp.PaperID = x.PaperID
JOIN Subject s ON s.SubjectID = sp.SubjectID
JOIN Question q ON q.QuestionID = x.QuestionID AND q.SubjectID = sp.SubjectID
WHERE q.GroupYN = 0;

-- Sources of the marking tables (DbTools.SynSwapCode / SynStandard / SynSwap, proc_HoanviAdd).
CREATE VIEW ____ExportDethi AS SELECT DISTINCT SPPaperNbr AS mamon, SWPaperNbr AS made FROM _SwapInfo;
CREATE VIEW ____ExportDapan AS SELECT DISTINCT SPPaperNbr AS mamon, cauhoi, dapan FROM _SwapInfo;
CREATE VIEW ____ExportHoanvi AS
SELECT SPPaperNbr AS mamon, SWPaperNbr AS made, cauhoi, cautron, troncl1, troncl2, troncl3, troncl4, troncl5 FROM _SwapInfo;

-- Group of each question of a version, in the version's order and in the standard order.
-- The standard paper itself goes by its SubjectID (here and in the two views below).
CREATE VIEW vSwapQuestionGroup AS
SELECT x.PaperID, q.GroupNo, x.OrderNo, x.QuestionID FROM SwapPaperQuestion x JOIN Question q ON q.QuestionID = x.QuestionID;
CREATE VIEW vStdQuestionGroup AS
SELECT sp.PaperID, q.GroupNo, q.TestOrderNo AS OrderNo, q.QuestionID FROM SwapPaper sp JOIN Question q ON q.SubjectID = sp.SubjectID
UNION ALL SELECT q.SubjectID, q.GroupNo, q.TestOrderNo, q.QuestionID FROM Question q;

-- Heading data of a version.
CREATE VIEW vEPaperInfoAll AS
SELECT sp.PaperID, sp.PaperNbr, sp.SubjectID, s.SubjectNbr, s.Descr, s.NoOfQuestions, s.ExecuteDate, s.ExecuteTime, s.ExecutingTimeAmt
FROM SwapPaper sp JOIN Subject s ON s.SubjectID = sp.SubjectID
UNION ALL SELECT s.SubjectID, '', s.SubjectID, s.SubjectNbr, s.Descr, s.NoOfQuestions, s.ExecuteDate, s.ExecuteTime, s.ExecutingTimeAmt FROM Subject s;

-- The questions of a version in print order (PublicVars.EPrintPaperContent); TheAnswer is the
-- position of the right answer in the version, SwapAnswer1..5 the permutation.
CREATE VIEW vEPrintPaperContent AS
SELECT x.PaperID, x.OrderNo, q.QuestionID, q.QuestionNbr, q.SubjectID, q.ParentID,
       q.Content, q.Question, q.CustomAnswer, q.NoOfAnswers,
       CASE q.TheAnswer WHEN x.Answer1 THEN 1 WHEN x.Answer2 THEN 2 WHEN x.Answer3 THEN 3
                        WHEN x.Answer4 THEN 4 WHEN x.Answer5 THEN 5 ELSE q.TheAnswer END AS TheAnswer,
       x.Answer1 AS SwapAnswer1, x.Answer2 AS SwapAnswer2, x.Answer3 AS SwapAnswer3, x.Answer4 AS SwapAnswer4, x.Answer5 AS SwapAnswer5,
       q.Answer1, q.Answer2, q.Answer3, q.Answer4, q.Answer5,
       q.SkipAnswersYN, q.GroupYN, q.ChildYN, q.NoOfChildren, q.ChildOrderNo, q.GroupNo
FROM SwapPaperQuestion x JOIN Question q ON q.QuestionID = x.QuestionID
UNION ALL
SELECT q.SubjectID, q.TestOrderNo, q.QuestionID, q.QuestionNbr, q.SubjectID, q.ParentID, q.Content, q.Question, q.CustomAnswer, q.NoOfAnswers,
       q.TheAnswer, 1, 2, 3, 4, 5, q.Answer1, q.Answer2, q.Answer3, q.Answer4, q.Answer5,
       q.SkipAnswersYN, q.GroupYN, q.ChildYN, q.NoOfChildren, q.ChildOrderNo, q.GroupNo
FROM Question q;

-- PublicVars.ESwapPaperQuestionAll ("... as swpq"): a version's questions with their permutation;
-- no GroupNo, SubjectID or SkipAnswersYN (the callers take those from Question).
CREATE VIEW vESwapPaperQuestionAll AS
SELECT x.PaperID, x.QuestionID, x.OrderNo, x.Answer1, x.Answer2, x.Answer3, x.Answer4, x.Answer5,
       q.QuestionNbr, q.NoOfAnswers, q.TheAnswer, q.GroupYN, q.ChildYN, q.ChildSwapYN, q.ParentID,
       q.Answer1SwapYN, q.Answer2SwapYN, q.Answer3SwapYN, q.Answer4SwapYN, q.Answer5SwapYN
FROM SwapPaperQuestion x JOIN Question q ON q.QuestionID = x.QuestionID;

-- Saved action queries run by name ("Exec name a,b" or CommandType.StoredProcedure); ?n is argument n.
CREATE TABLE _Procs (Name TEXT NOT NULL COLLATE NOCASE PRIMARY KEY, Body TEXT);
INSERT INTO _Procs VALUES ('proc_HoanviDel', 'DELETE FROM hoanvi WHERE mamon=?1 AND made=?2');
INSERT INTO _Procs VALUES ('proc_HoanviAdd', 'INSERT INTO hoanvi(mamon,made,cauhoi,cautron,troncl1,troncl2,troncl3,troncl4,troncl5)
 SELECT mamon,made,cauhoi,cautron,troncl1,troncl2,troncl3,troncl4,troncl5 FROM ____ExportHoanvi WHERE mamon=?1 AND made=?2');
-- (new paper, model paper): the model's options and template, header and footer go to the new paper.
INSERT INTO _Procs VALUES ('proc_CopySubject', 'UPDATE Subject SET (Prefix,NoOfAnswersMin,NoOfAnswersMax,f_comucdo,From1,NoQuest1,From2,NoQuest2,
 TemplateID,HeaderID,FooterID,RoundMode,MarkOpt,AnswerOption,Double1,Double2,GroupCount,SkipSwap,Minus,MaxPoint,MinPoint,NoOfAnswers,
 cblank,cdouble,clogic,filemau,pfsbd,pnsbd,pfmade,pnmade,pftraloi,pntraloi,pfimage,pnimage,pblank,pdouble) =
 (SELECT Prefix,NoOfAnswersMin,NoOfAnswersMax,f_comucdo,From1,NoQuest1,From2,NoQuest2,
 TemplateID,HeaderID,FooterID,RoundMode,MarkOpt,AnswerOption,Double1,Double2,GroupCount,SkipSwap,Minus,MaxPoint,MinPoint,NoOfAnswers,
 cblank,cdouble,clogic,filemau,pfsbd,pnsbd,pfmade,pnmade,pftraloi,pntraloi,pfimage,pnimage,pblank,pdouble FROM Subject WHERE SubjectID=?2)
 WHERE SubjectID=?1 AND EXISTS (SELECT 1 FROM Subject WHERE SubjectID=?2)');

-- Seed rows.
-- The SAMPLE exam (MainFormMix selects it by this id).
INSERT INTO Exam (ExamID, ExamNbr, Descr) VALUES ('606c050c-3891-4ce3-9da9-ac6d3c4cc53c', 'SAMPLE', 'SAMPLE');
-- Defaults read at start-up into PublicVars.DefaultTemplate/DefaultHeader/DefaultFooter.
INSERT INTO HFFT (HFFTID, Descr) VALUES ('15a6ab42-0294-4804-814f-7a0b68a74929', 'DefaultHeader');
INSERT INTO HFFT (HFFTID, Descr) VALUES ('f7f3a2fe-530c-4ecb-bc6f-9b3eb3048f96', 'DefaultFooter');
INSERT INTO PrintTemplate (TemplateID, Descr, ParQSpaceBefore, ParMQSpaceBefore, ParQLeftIndent, ParMQLeftIndent, HeaderID, FooterID)
VALUES ('61ab02e0-322b-49aa-99a5-7c0ebc11ed2c', 'DefaultTemplate', 0, 0, 0, 0, '15a6ab42-0294-4804-814f-7a0b68a74929', 'f7f3a2fe-530c-4ecb-bc6f-9b3eb3048f96');
-- Contents of the defaults (RTF, as Word gives them): the page template is Templates/QPrintPreview.doc,
-- the header and footer blocks carry the fields the print forms fill ({TENKYTHI}, {MADE}, ...).
UPDATE PrintTemplate SET Content = CAST('{\rtf1\ansi\deff0{\fonttbl{\f0 Times New Roman;}}\f0\fs24 {\header\pard\qc \{TENKYTHI\} - M\u244?n \{PAPERDESCR\}\par}{\footer\pard\qc M\u227? \u273?\u7873? thi \{MADE\} - Trang\par}\pard \par}' AS BLOB) WHERE Descr = 'DefaultTemplate';
UPDATE HFFT SET Content = CAST('{\rtf1\ansi\deff0{\fonttbl{\f0 Times New Roman;}}\f0\fs24 \pard\qc\b \{TENKYTHI\}\par \u272?\u7872? THI M\u212?N \{PAPERDESCR\}\b0\par Th\u7901?i gian l\u224?m b\u224?i: \{EXECTIMEAMT\} ph\u250?t; (\{SOCAUHOI\} c\u226?u tr\u7855?c nghi\u7879?m)\par\b M\u227? \u273?\u7873? thi \{MADE\}\b0\par\pard H\u7885?, t\u234?n th\u237? sinh:..........................................................\par S\u7889? b\u225?o danh:...............................................................\par}' AS BLOB) WHERE Descr = 'DefaultHeader';
UPDATE HFFT SET Content = CAST('{\rtf1\ansi\deff0{\fonttbl{\f0 Times New Roman;}}\f0\fs24 \pard\qc ----------- H\u7870?T ----------\par}' AS BLOB) WHERE Descr = 'DefaultFooter';
-- Difficulty 1..5 (3 is the default).
INSERT INTO DiffDegree VALUES (1, 'Rất dễ');
INSERT INTO DiffDegree VALUES (2, 'Dễ');
INSERT INTO DiffDegree VALUES (3, 'Trung bình');
INSERT INTO DiffDegree VALUES (4, 'Khó');
INSERT INTO DiffDegree VALUES (5, 'Rất khó');
-- The default knowledge unit "00": ClassID = PublicVars.DefaultClass.
INSERT INTO QClass (ClassID, ClassNbr, Descr) VALUES ('5f0c3e2a-0c1d-4b6e-9a00-000000000000', '00', 'Mặc định');

COMMIT;
