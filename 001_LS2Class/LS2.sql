CREATE TABLE IF NOT EXISTS MachineManger (
    machineid INTEGER PRIMARY KEY,
    host TEXT,
    port INTEGER,
    baudrate INTEGER,
    comname TEXT,
    mode INTEGER,
    Nickname TEXT,
    DeviceID INTEGER,
    State INTEGER,
    ProtocolType INTEGER
);
