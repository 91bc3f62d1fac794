-- SeldeNor 数据库结构（Data\DataConfig.mdb）：OperateImp 各类与全文索引所读写的表和列。
-- 程序找不到数据库文件时，由此脚本建库。类型：TEXT 文本，MEMO 备注，INT 长整型，DATETIME 日期/时间。

-- 文件夹与文档（Tb_ 系列，ImpFolderDocOperate）
-- Tb_Document、Tb_DocumentVer 就是文档表 Document、版本表 Version（视图，见下）
CREATE TABLE Tb_FileVolumn (FileVolumnID TEXT PRIMARY KEY, FileVolumnName TEXT, VolumnModifyTag INT DEFAULT 0,
  FileVolumnType INT DEFAULT 0, ImportDate DATETIME, FileVolumnState INT DEFAULT 0);
CREATE TABLE Tb_DocumentLink (FolderID TEXT, DocumentID TEXT, LinkAttr INT DEFAULT 0);
CREATE TABLE Tb_DocumentVerContent (DocumentID TEXT, Content MEMO);
CREATE TABLE Tb_FolderDocumRight (FolderID TEXT, DocumentID TEXT);
CREATE TABLE Tb_Comment (DocumentID TEXT, Comment MEMO);
CREATE TABLE Tb_ShareObject (ID TEXT, ObjectType INT DEFAULT 0);

-- 目录、文档、版本（ImpFolderOperate、ImpDocOperate、ImpObjectTemplate）
CREATE TABLE Folder (ObjectID TEXT PRIMARY KEY, Name TEXT, ParentID TEXT, CreateDate DATETIME, CreateUser TEXT, Description MEMO,
  Type INT DEFAULT 0, ParentColor INT DEFAULT 0, SortIndex INT DEFAULT 0, intorderID TEXT, EnterpriseID TEXT, FolderID TEXT,
  FPath TEXT, ViewList INT DEFAULT 0);
CREATE TABLE [view] (objectid TEXT, iconid TEXT);
-- Tb_Folder 就是目录表 Folder（ImpFolderDocOperate 用的另一套名称）
CREATE VIEW Tb_Folder AS SELECT ObjectID AS FolderID, Name AS FolderName, ParentID,
  (SELECT iconid FROM [view] WHERE [view].objectid = Folder.ObjectID) AS ViewListIndexTemplateID,
  CreateDate, CreateUser, Description, Type AS ObjectType, FPath, ParentColor AS ColorValue FROM Folder;
CREATE TRIGGER Tb_Folder_Insert INSTEAD OF INSERT ON Tb_Folder BEGIN
  INSERT INTO Folder (ObjectID, Name, ParentID, CreateDate, CreateUser, Description, Type, FPath, ParentColor)
  VALUES (NEW.FolderID, NEW.FolderName, NEW.ParentID, NEW.CreateDate, NEW.CreateUser, NEW.Description, COALESCE(NEW.ObjectType, 0), NEW.FPath, COALESCE(NEW.ColorValue, 0));
END;
CREATE TABLE FolderAndDoc (FolderID TEXT, DocumentID TEXT);
CREATE TABLE DocAndAclInFolder (FolderID TEXT, DocumentID TEXT);
CREATE TABLE folderclickcount (folderid TEXT, clickcount INT DEFAULT 0);
CREATE TABLE Document (ID TEXT PRIMARY KEY, FolderID TEXT, EnterpriseID TEXT, CurrentVerID TEXT, FileType TEXT, Size TEXT,
  CreateDate DATETIME, dModifyDate DATETIME, CreateUser TEXT, bCheckState INT DEFAULT 0, sCheckOutUserName TEXT, has_process INT DEFAULT 0,
  DocReadNums INT DEFAULT 0, iPageCount INT DEFAULT 1, iColorValue INT DEFAULT 0, iSortIndex INT DEFAULT 0, wzh_sName TEXT, Title TEXT,
  sDescription MEMO, LinkFlag INT DEFAULT 0, ObjectStoreAreaID TEXT,
  Index0 TEXT, Index1 TEXT, Index2 TEXT, Index3 TEXT, Index4 TEXT, Index5 TEXT, Index6 TEXT, Index7 TEXT,
  Index8 TEXT, Index9 TEXT, Index10 TEXT, Index11 TEXT, Index12 TEXT, Index13 TEXT, Index14 TEXT, Index15 TEXT);
CREATE TABLE Version (ID TEXT PRIMARY KEY, DocumentID TEXT, NAME TEXT, iByteVersion INT DEFAULT 0, dDate DATETIME, sModifyUser TEXT,
  dSaveDate DATETIME, FileType TEXT, iSize DOUBLE DEFAULT 0, FileState INT DEFAULT 0, IS_Include_OCR INT DEFAULT 0, VerVolume TEXT, LockUser TEXT);
-- ImpFolderDocOperate 建立、复制、移动、删除的文档就是 ImpDocOperate 读写、签入签出的文档：Tb_Document、Tb_DocumentVer 是它们的另一套名称
CREATE VIEW Tb_Document AS SELECT ID AS DocumentID, wzh_sName AS DocumentName, Title AS DocumentTitle, FolderID, CreateDate,
  dModifyDate AS ModifyDate, CreateUser, FileType AS DocumentType, Size, bCheckState AS DocumentState, sDescription AS Description,
  CurrentVerID, iSortIndex AS SortIndex, iColorValue AS ColorValue, LinkFlag, ObjectStoreAreaID, iPageCount AS PageCount FROM Document;
CREATE TRIGGER Tb_Document_Insert INSTEAD OF INSERT ON Tb_Document BEGIN
  INSERT INTO Document (ID, wzh_sName, Title, FolderID, CreateDate, dModifyDate, CreateUser, FileType, Size, bCheckState, sDescription,
    CurrentVerID, iSortIndex, iColorValue, LinkFlag, ObjectStoreAreaID, iPageCount)
  VALUES (NEW.DocumentID, NEW.DocumentName, NEW.DocumentTitle, NEW.FolderID, NEW.CreateDate, NEW.ModifyDate, NEW.CreateUser, NEW.DocumentType,
    NEW.Size, COALESCE(NEW.DocumentState, 0), NEW.Description, NEW.CurrentVerID, COALESCE(NEW.SortIndex, 0), COALESCE(NEW.ColorValue, 0),
    COALESCE(NEW.LinkFlag, 0), NEW.ObjectStoreAreaID, COALESCE(NEW.PageCount, 1));
END;
CREATE TRIGGER Tb_Document_Update INSTEAD OF UPDATE ON Tb_Document BEGIN
  UPDATE Document SET wzh_sName = NEW.DocumentName, Title = NEW.DocumentTitle, FolderID = NEW.FolderID, CreateUser = NEW.CreateUser,
    FileType = NEW.DocumentType, Size = NEW.Size, dModifyDate = NEW.ModifyDate, bCheckState = NEW.DocumentState, sDescription = NEW.Description,
    iSortIndex = NEW.SortIndex, ObjectStoreAreaID = NEW.ObjectStoreAreaID WHERE ID = OLD.DocumentID;
END;
CREATE TRIGGER Tb_Document_Delete INSTEAD OF DELETE ON Tb_Document BEGIN DELETE FROM Document WHERE ID = OLD.DocumentID; END;
CREATE VIEW Tb_DocumentVer AS SELECT ID AS DocumentVerID, DocumentID, VerVolume, NAME AS VerFile, iByteVersion AS VerIndex,
  dSaveDate AS VerLastModifyDate, dDate AS VerLastSaveAsDate, sModifyUser AS VerCreateUser, FileType AS VerFileType, iSize AS Size,
  FileState AS VerState, LockUser FROM Version;
CREATE TRIGGER Tb_DocumentVer_Insert INSTEAD OF INSERT ON Tb_DocumentVer BEGIN
  INSERT INTO Version (ID, DocumentID, VerVolume, NAME, iByteVersion, dSaveDate, dDate, sModifyUser, FileType, iSize, FileState, LockUser)
  VALUES (NEW.DocumentVerID, NEW.DocumentID, NEW.VerVolume, NEW.VerFile, COALESCE(NEW.VerIndex, 0), NEW.VerLastModifyDate,
    NEW.VerLastSaveAsDate, NEW.VerCreateUser, NEW.VerFileType, COALESCE(NEW.Size, 0), COALESCE(NEW.VerState, 0), NEW.LockUser);
END;
CREATE TRIGGER Tb_DocumentVer_Delete INSTEAD OF DELETE ON Tb_DocumentVer BEGIN DELETE FROM Version WHERE ID = OLD.DocumentVerID; END;
CREATE TABLE FullIndex (wzh_sDocumentID TEXT, wzh_sValid INT DEFAULT 0, wzh_sFolderID TEXT, wzh_WJM TEXT, wzh_BBH TEXT,
  wzh_sWZNR MEMO, wzh_WJBT TEXT, wzh_LX TEXT);
CREATE TABLE IndexTemplate (ID TEXT PRIMARY KEY, Name TEXT, Report TEXT);
CREATE TABLE ObjectIndexTemplate (ObjectKindID TEXT,
  Field0 TEXT, Field1 TEXT, Field2 TEXT, Field3 TEXT, Field4 TEXT, Field5 TEXT, Field6 TEXT, Field7 TEXT,
  Field8 TEXT, Field9 TEXT, Field10 TEXT, Field11 TEXT, Field12 TEXT, Field13 TEXT, Field14 TEXT, Field15 TEXT, ID TEXT);
CREATE TABLE FolderAndDocumentAcl (FolderID TEXT, DocumentID TEXT);
CREATE TABLE FolderIndexTemplateSet (FolderID TEXT, TemplateID TEXT);
CREATE TABLE FolderAcl (FolderID TEXT);
CREATE TABLE DocumentLog (DocumentID TEXT, LogTime DATETIME);
CREATE TABLE LinkModuleDocument (DocumentID TEXT);

-- 文档包（ImpDocBagOperate）
CREATE TABLE SeldeNorDocBag (DocBagID TEXT PRIMARY KEY, DocBagName TEXT, Description MEMO, DocBagType TEXT, CreateUser TEXT,
  ImageIndex INT DEFAULT 0);
-- “日常工作”文档袋：文档列表按 ID 与类型 VEDW 找它，把文档放入或移出
INSERT INTO SeldeNorDocBag (DocBagID, DocBagName, Description, DocBagType, CreateUser, ImageIndex) VALUES ('VEDW', '日常工作', '日常工作中的文档', 'VEDW', '', 0);
CREATE TABLE SeldeNorDoc (DocID TEXT, DocBagID TEXT, DocName TEXT, ParentID TEXT, DTI TEXT,
  CreateDate DATETIME, ModifyDate DATETIME, CreateUser TEXT, DocumentType TEXT, Size TEXT, DocumentState INT DEFAULT 0, Meno MEMO,
  SortIndex INT DEFAULT 0, ColorValue INT DEFAULT 0, PageCount INT DEFAULT 1, IsDocumentLink INT DEFAULT 0);

-- 日程与文档日志（ImpScheduleOperate、ImpLog）
CREATE TABLE Doc_Schedule (ScheduleID TEXT PRIMARY KEY, DocumentID TEXT, PlanDate DATETIME, FinishDate DATETIME, Memo MEMO);
CREATE TABLE Doc_Documents (DocumentId TEXT PRIMARY KEY, ParentID TEXT, Name TEXT, Title TEXT, CreateDate DATETIME, ModifyDate DATETIME,
  CreateUser TEXT, DocumentType TEXT, Size TEXT, DocumentState INT DEFAULT 0, SortIndex INT DEFAULT 0, ColorValue INT DEFAULT 0,
  PageCount INT DEFAULT 1, IsDocumentLink INT DEFAULT 0, ReadNums INT DEFAULT 0);
CREATE TABLE Doc_Log (LogId TEXT PRIMARY KEY, DocumentId TEXT, Operation MEMO, UserId TEXT, UserName TEXT, HostIp TEXT,
  IpAddress TEXT, LogTime DATETIME);

-- 网页链接与存储区（ImpHTMLDocOperate、ImpObjectStoreArea），tblHTMLDocument 的列序即插入顺序
CREATE TABLE tblHTMLDocument (ID TEXT PRIMARY KEY, WWW TEXT, Name TEXT, LogonName TEXT, LogonPws TEXT, Description MEMO,
  ReadCount INT DEFAULT 0, CreateDate DATETIME);
CREATE TABLE tblDocumentIndexer (DocumentID TEXT);
CREATE TABLE tblObjectStoreArea (ID TEXT PRIMARY KEY, Name TEXT, Descript TEXT, Path TEXT, MaxNum_Size INT DEFAULT 0,
  MaxNum_Number INT DEFAULT 0, IsUseFullText INT DEFAULT 0, ISDefaultStoreArea TEXT);
INSERT INTO tblObjectStoreArea (ID, Name, Descript, Path, ISDefaultStoreArea) VALUES ('DefaultStoreArea', '默认存储区', '程序目录下的存储区', '', '1');
-- 文件夹树的根：客户端的文件夹树、下拉文件夹树以 ObjectID 'root' 为根，服务建立的快存文件夹也在它下面
INSERT INTO Folder (ObjectID, Name, ParentID, Type, CreateDate) VALUES ('root', '文件夹', '', 2, CURRENT_TIMESTAMP);

-- 后台用户与查询视图（ImpOperator、ImpSvTemplate）
CREATE TABLE COR_USER (ID TEXT PRIMARY KEY, NAME TEXT, PASSWORD TEXT, DESCRIPTION TEXT);
-- 系统的用户：不显示登录窗口时客户端启动即以它登录（初始密码为空）
INSERT INTO COR_USER (ID, NAME, PASSWORD, DESCRIPTION) VALUES ('admin', 'admin', '', '系统管理员');
CREATE TABLE COR_SEARCH (ID TEXT PRIMARY KEY);
CREATE TABLE COR_SEARCHVIEW (ID INTEGER PRIMARY KEY AUTOINCREMENT, SVID TEXT, FIELD TEXT, SHOW INT DEFAULT 0, VIEWINDEX INT DEFAULT 0);
CREATE TABLE COR_RECEIVE (FIELD TEXT, VIEWINDEX INT DEFAULT 0, CHINESENAME TEXT, ENGLISHNAME TEXT);

-- 索引模板与字段（ImpTemplate、ImpFields）
CREATE TABLE 索引模板 (ID TEXT PRIMARY KEY, 索引名称 TEXT, 报表格式名 TEXT);
CREATE TABLE 索引字段集合 (ID TEXT PRIMARY KEY, 索引字段集合名称 TEXT, 字段1 TEXT, 字段2 TEXT, 字段3 TEXT, 字段4 TEXT, 字段5 TEXT,
  字段6 TEXT, 字段7 TEXT, 字段8 TEXT, 字段9 TEXT, 字段10 TEXT, 字段11 TEXT, 字段12 TEXT, 字段13 TEXT, 字段14 TEXT, 字段15 TEXT, 字段16 TEXT);
CREATE TABLE 索引字段 (索引字段集合ID TEXT, 字段ID TEXT);
CREATE TABLE 任务信息表 (ID TEXT PRIMARY KEY, 所选索引模板ID TEXT);
CREATE TABLE SetupData (ProID TEXT PRIMARY KEY, Name TEXT, Ctrol INT DEFAULT 0, Value INT DEFAULT 0, FieldCtrol MEMO);
-- 索引模板读取的字段信息就是字段设置里建立的字段
-- 字段是否被索引模板引用：模板的第一个字段记在 索引字段集合名称，其余在 字段1..字段16
CREATE VIEW FieldUse AS SELECT ID AS Name, 索引字段集合名称 AS FieldCtrol, 字段1 AS FieldCtrol1, 字段2 AS FieldCtrol2, 字段3 AS FieldCtrol3,
  字段4 AS FieldCtrol4, 字段5 AS FieldCtrol5, 字段6 AS FieldCtrol6, 字段7 AS FieldCtrol7, 字段8 AS FieldCtrol8, 字段9 AS FieldCtrol9,
  字段10 AS FieldCtrol10, 字段11 AS FieldCtrol11, 字段12 AS FieldCtrol12, 字段13 AS FieldCtrol13, 字段14 AS FieldCtrol14,
  字段15 AS FieldCtrol15, 字段16 AS FieldCtrol16 FROM 索引字段集合;
CREATE VIEW 字段信息表 AS SELECT ProID AS ID, Name AS 字段名, Ctrol AS 字段类型, Value AS 字段值类型, FieldCtrol AS 字段值 FROM SetupData;

-- 全文索引（TelneDex 的 LuceneNet）：T_DocI、T_FdrI、T_FDR 就是文档表 Document 与目录表 Folder（DL 为链接标记）
CREATE VIEW T_DocI AS SELECT ID AS DID, CurrentVerID AS FVID, wzh_sName AS DN, FileType AS DTY, Size AS DSI, dModifyDate AS DMD FROM Document;
CREATE TRIGGER T_DocI_Update INSTEAD OF UPDATE ON T_DocI BEGIN
  UPDATE Document SET Size = NEW.DSI, dModifyDate = NEW.DMD WHERE ID = OLD.DID;
END;
CREATE VIEW T_FdrI AS SELECT ObjectID AS FID, Name AS FN FROM Folder;
CREATE VIEW T_FDR AS SELECT FolderID AS FID, ID AS DID, LinkFlag AS DL FROM Document;
-- 待索引的文档（IndexFlag：0 新建，1 修改，2 删除）：建立、签入新版本、移动、删除文档，以及客户端标记文档需重新索引
-- （FullIndex 中 wzh_sValid=0）时登记；索引时取文档现在的目录、版本、名称与类型
CREATE TABLE T_DocCIndexQueue (DCID INTEGER PRIMARY KEY AUTOINCREMENT, FID TEXT, IndexFlag INT DEFAULT 0, DID TEXT);
CREATE VIEW T_DocCIndex AS SELECT q.DCID, COALESCE(d.FolderID, q.FID) AS FID, q.IndexFlag, q.DID,
  d.CurrentVerID AS FVID, d.wzh_sName AS DN, d.FileType AS DTY FROM T_DocCIndexQueue q LEFT JOIN Document d ON d.ID = q.DID;
CREATE TRIGGER T_DocCIndex_Delete INSTEAD OF DELETE ON T_DocCIndex BEGIN
  DELETE FROM T_DocCIndexQueue WHERE DCID = OLD.DCID;
END;
CREATE TRIGGER Document_Index_Insert AFTER INSERT ON Document BEGIN
  INSERT INTO T_DocCIndexQueue (FID, IndexFlag, DID) VALUES (NEW.FolderID, 0, NEW.ID);
END;
CREATE TRIGGER Document_Index_Modify AFTER UPDATE OF FolderID, CurrentVerID ON Document
  WHEN OLD.FolderID <> NEW.FolderID OR OLD.CurrentVerID <> NEW.CurrentVerID BEGIN
  INSERT INTO T_DocCIndexQueue (FID, IndexFlag, DID) VALUES (NEW.FolderID, 1, NEW.ID);
END;
CREATE TRIGGER Document_Index_Delete AFTER DELETE ON Document BEGIN
  INSERT INTO T_DocCIndexQueue (FID, IndexFlag, DID) VALUES (OLD.FolderID, 2, OLD.ID);
END;
CREATE TRIGGER FullIndex_Index_Modify AFTER INSERT ON FullIndex WHEN NEW.wzh_sValid = 0 BEGIN
  INSERT INTO T_DocCIndexQueue (FID, IndexFlag, DID) VALUES (NEW.wzh_sFolderID, 1, NEW.wzh_sDocumentID);
END;

-- 索引模板检索（客户端检索面板）：前两列为对象ID与所在文件夹ID，ID 为索引模板，F_CABINET_ID 为所在文件夹的路径
CREATE VIEW VIEW_DOC_INDEX_TEMPLATE AS SELECT d.ID AS DocumentID, d.FolderID AS FolderID, o.ID AS ID, o.Field0, o.Field1, o.Field2, o.Field3, o.Field4, o.Field5, o.Field6, o.Field7, o.Field8, o.Field9, o.Field10, o.Field11, o.Field12, o.Field13, o.Field14, o.Field15, f.FPath AS F_CABINET_ID
  FROM ObjectIndexTemplate o JOIN Document d ON d.ID = o.ObjectKindID LEFT JOIN Folder f ON f.ObjectID = d.FolderID;
CREATE VIEW VIEW_FOLDER_INDEX_TEMPLATE AS SELECT c.ObjectID AS ObjectID, c.ParentID AS FolderID, o.ID AS ID, o.Field0, o.Field1, o.Field2, o.Field3, o.Field4, o.Field5, o.Field6, o.Field7, o.Field8, o.Field9, o.Field10, o.Field11, o.Field12, o.Field13, o.Field14, o.Field15, p.FPath AS F_CABINET_ID
  FROM ObjectIndexTemplate o JOIN Folder c ON c.ObjectID = o.ObjectKindID LEFT JOIN Folder p ON p.ObjectID = c.ParentID;
