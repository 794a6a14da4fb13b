-- velvonix database (SQLite); ./start creates App_Data/velvonix.db from this file when it is absent.
CREATE TABLE C_cgal (ID INTEGER PRIMARY KEY AUTOINCREMENT, C_class INTEGER NOT NULL DEFAULT 0, C_com TEXT, Cimg TEXT, C_content TEXT,
  abouts TEXT, aboutnews TEXT, tag TEXT, C_good INTEGER DEFAULT 0, C_bad INTEGER DEFAULT 0, C_ishome INTEGER DEFAULT 0,
  C_lookcount INTEGER DEFAULT 0, C_addtime TEXT);
CREATE TABLE P_photo (ID INTEGER PRIMARY KEY AUTOINCREMENT, P_Proid INTEGER NOT NULL, Big_img TEXT, Small_img TEXT, Remark TEXT);
CREATE TABLE D_News (Id INTEGER PRIMARY KEY AUTOINCREMENT, Title TEXT, Content TEXT, NewsClass INTEGER DEFAULT 0, addtime TEXT,
  llcount INTEGER DEFAULT 0, tag TEXT, about TEXT, aboutpro TEXT);
-- M_type: 0 留言, 1 订单; M_islook: 1 未读, 0 已读
CREATE TABLE M_Message (ID INTEGER PRIMARY KEY AUTOINCREMENT, M_Name TEXT, M_mess TEXT, M_type INTEGER DEFAULT 0,
  M_islook INTEGER DEFAULT 1, M_addtime TEXT);
CREATE TABLE L_loginlog (ID INTEGER PRIMARY KEY AUTOINCREMENT, Loginname TEXT, Loginip TEXT, Logintime TEXT);
CREATE TABLE V_video (ID INTEGER PRIMARY KEY AUTOINCREMENT, Videotitle TEXT, V_class INTEGER DEFAULT 0, V_url TEXT, V_addtime TEXT);
-- ftype: 0 首页焦点图
CREATE TABLE F_fcous (ID INTEGER PRIMARY KEY AUTOINCREMENT, fname TEXT, flink TEXT, ftype INTEGER DEFAULT 0, fimg TEXT);
CREATE TABLE W_webconfig (gonsiname TEXT, W_webinte TEXT, W_state TEXT);
CREATE TABLE P_phonestate (P_state TEXT);
-- PassWord: lower-case hex SHA-256 of the password
CREATE TABLE A_admin (ID INTEGER PRIMARY KEY AUTOINCREMENT, UserName TEXT UNIQUE NOT NULL, PassWord TEXT NOT NULL);

INSERT INTO W_webconfig VALUES ('velvonix', 'velvonix 企业网站', '1');
INSERT INTO P_phonestate VALUES ('0');
-- admin / admin123
INSERT INTO A_admin (UserName, PassWord) VALUES ('admin', '240be518fabd2724ddb6f04eeb1da5967448d7e831c08c8fa822809f74c720a9');
