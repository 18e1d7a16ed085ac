-- Local database of Main.exe (stands in for the shipped Jet data.mdb); build: sqlite3 bin/data.mdb < data.sql
-- Text compares case-insensitively as in Jet (COLLATE NOCASE). Date/time columns hold text 'yyyy-MM-dd HH:mm:ss'.

CREATE TABLE tbl_upload_fileinfo (
    fld_listid    INTEGER PRIMARY KEY AUTOINCREMENT,
    fld_acc       TEXT COLLATE NOCASE DEFAULT '',
    fld_fmd5      TEXT COLLATE NOCASE DEFAULT '',
    fld_fid       TEXT COLLATE NOCASE DEFAULT '',
    fld_fname     TEXT COLLATE NOCASE DEFAULT '',
    fld_froot     TEXT COLLATE NOCASE DEFAULT '',
    fld_fsub      TEXT COLLATE NOCASE DEFAULT '',
    fld_ffullname TEXT COLLATE NOCASE DEFAULT '',
    fld_fupdtime  TEXT COLLATE NOCASE DEFAULT '',
    fld_fsize     TEXT COLLATE NOCASE DEFAULT '0',
    fld_flag      INT DEFAULT 0,
    fld_ftype     INT DEFAULT 0,
    fld_up_fsize  TEXT COLLATE NOCASE DEFAULT '0',
    fld_st_time   TEXT,
    fld_ed_time   TEXT
);

CREATE TABLE tbl_upload_fileinfo_temp (
    fld_fid       TEXT COLLATE NOCASE DEFAULT '',
    fld_fname     TEXT COLLATE NOCASE DEFAULT '',
    fld_froot     TEXT COLLATE NOCASE DEFAULT '',
    fld_fsub      TEXT COLLATE NOCASE DEFAULT '',
    fld_fupdtime  TEXT COLLATE NOCASE DEFAULT '',
    fld_fsize     TEXT COLLATE NOCASE DEFAULT '0',
    fld_update    TEXT COLLATE NOCASE DEFAULT '',
    fld_fmd5      TEXT COLLATE NOCASE DEFAULT '',
    fld_ffullname TEXT COLLATE NOCASE DEFAULT '',
    fld_file_ext  TEXT COLLATE NOCASE DEFAULT ''
);

CREATE TABLE tbl_op_log (
    fld_acc     TEXT COLLATE NOCASE DEFAULT '',
    fld_fname   TEXT COLLATE NOCASE DEFAULT '',
    fld_op_type TEXT COLLATE NOCASE DEFAULT '',
    fld_result  TEXT COLLATE NOCASE DEFAULT '',
    fld_updtime TEXT
);

CREATE TABLE tbl_dl_fileinfo (
    fld_listid    INTEGER PRIMARY KEY AUTOINCREMENT,
    fld_acc       TEXT COLLATE NOCASE DEFAULT '',
    fld_rest_path TEXT COLLATE NOCASE DEFAULT '',
    fld_fid       TEXT COLLATE NOCASE DEFAULT '',
    fld_name      TEXT COLLATE NOCASE DEFAULT '',
    fld_fpath     TEXT COLLATE NOCASE DEFAULT '',
    fld_size      TEXT COLLATE NOCASE DEFAULT '0',
    fld_type      INT DEFAULT 0,
    fld_flag      INT DEFAULT 0,
    fld_updtime   TEXT COLLATE NOCASE DEFAULT '',
    fld_ftype     INT DEFAULT 0,
    fld_dl_fsize  TEXT COLLATE NOCASE DEFAULT '0',
    fld_st_time   TEXT,
    fld_ed_time   TEXT
);

CREATE TABLE tbl_dl_fileinfo_temp (
    fld_acc       TEXT COLLATE NOCASE DEFAULT '',
    fld_rest_path TEXT COLLATE NOCASE DEFAULT '',
    fld_fid       TEXT COLLATE NOCASE DEFAULT '',
    fld_name      TEXT COLLATE NOCASE DEFAULT '',
    fld_size      TEXT COLLATE NOCASE DEFAULT '0',
    fld_fpath     TEXT COLLATE NOCASE DEFAULT '',
    fld_type      INT DEFAULT 0,
    fld_flag      INT DEFAULT 0,
    fld_updtime   TEXT COLLATE NOCASE DEFAULT '',
    fld_ftype     INT DEFAULT 0
);

CREATE TABLE tbl_dl_svr_fileinfo (
    fld_listid  INTEGER PRIMARY KEY AUTOINCREMENT,
    fld_acc     TEXT COLLATE NOCASE DEFAULT '',
    fld_fid     TEXT COLLATE NOCASE DEFAULT '',
    fld_name    TEXT COLLATE NOCASE DEFAULT '',
    fld_size    TEXT COLLATE NOCASE DEFAULT '0',
    fld_root    TEXT COLLATE NOCASE DEFAULT '',
    fld_sub     TEXT COLLATE NOCASE DEFAULT '',
    fld_type    INT DEFAULT 0,
    fld_flag    INT DEFAULT 0,
    fld_updtime TEXT COLLATE NOCASE DEFAULT '',
    fld_ftype   INT DEFAULT 0
);
