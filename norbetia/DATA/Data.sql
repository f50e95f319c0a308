-- Tables of DATA\Data.dat, the encrypted file that norbetia.SqliteHelper opens.
CREATE TABLE [t_game_account] (
    SEQ_ID INTEGER PRIMARY KEY AUTOINCREMENT,
    GAME_ASSISTANT TEXT,
    GAME_NAME TEXT,
    GAME_ADDRESS TEXT,
    REMARK TEXT,
    GAME_USERNAME TEXT,
    GAME_PASSWORD TEXT
);
CREATE TABLE [t_server_info] (
    SEQ_ID INTEGER PRIMARY KEY AUTOINCREMENT,
    SERVER_NAME TEXT,
    SERVER_TYPE TEXT,
    SERVER_ADDRESS TEXT
);
CREATE TABLE [t_game_auto_login] (
    GAME_ADDRESS TEXT,
    GAME_LOGIN_KEY TEXT
);
CREATE TABLE [r_game_data_info] (
    [name] TEXT,
    [data] TEXT
);
